// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.EventSystems), not Unity's code: graphics
// with a colour and a canvas renderer tint, and a Selectable that takes pointer events, works out
// its state (a pointer down selects it until another is selected) and, with Color Tint, fades its
// target graphic's tint to that state's colour.
using DG.Tweening;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// The tint that a graphic is drawn with, on top of its colour.
    /// </summary>
    public class CanvasRenderer : Component
    {
        private Color _color = Color.white;

        public Color GetColor()
        {
            return _color;
        }

        public void SetColor(Color color)
        {
            _color = color;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        /// <summary>
        /// A plain object that is not on the GameObject, so GetComponent cannot find it; in Unity,
        /// a Graphic's CanvasRenderer is a component on its GameObject.
        /// </summary>
        private readonly CanvasRenderer _canvasRenderer = new CanvasRenderer();

        public virtual Color color { get; set; } = Color.white;

        public CanvasRenderer canvasRenderer
        {
            get { return _canvasRenderer; }
        }

        /// <summary>
        /// Fades the canvas renderer's tint to targetColor over duration seconds, stopping the
        /// fade before; useAlpha false keeps the tint's alpha.
        /// </summary>
        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            if (!useAlpha)
            {
                targetColor.a = _canvasRenderer.GetColor().a;
            }
            DOTween.Kill(_canvasRenderer);
            if (duration <= 0f)
            {
                _canvasRenderer.SetColor(targetColor);
                return;
            }
            DOTween.To(_canvasRenderer.GetColor, _canvasRenderer.SetColor, targetColor, duration).SetId(_canvasRenderer);
        }
    }

    public class Image : Graphic
    {
    }

    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public Color selectedColor;
        public Color disabledColor;
        public float colorMultiplier;
        public float fadeDuration;

        public static ColorBlock defaultColorBlock
        {
            get
            {
                // These tints differ from Unity's defaults, which are 245/255 for highlighted and
                // selected, 200/255 for pressed, and 200/255 with alpha 128/255 for disabled.
                return new ColorBlock
                {
                    normalColor = Color.white,
                    highlightedColor = new Color(0.9f, 0.9f, 0.9f, 1f),
                    pressedColor = new Color(0.7f, 0.7f, 0.7f, 1f),
                    selectedColor = new Color(0.95f, 0.95f, 0.95f, 1f),
                    disabledColor = new Color(0.7f, 0.7f, 0.7f, 0.5f),
                    colorMultiplier = 1f,
                    fadeDuration = 0.1f
                };
            }
        }
    }

    public struct SpriteState
    {
        public Sprite highlightedSprite;
        public Sprite pressedSprite;
        public Sprite selectedSprite;
        public Sprite disabledSprite;
    }

    public class AnimationTriggers
    {
        public string normalTrigger = "Normal";
        public string highlightedTrigger = "Highlighted";
        public string pressedTrigger = "Pressed";
        public string selectedTrigger = "Selected";
        public string disabledTrigger = "Disabled";
    }

    /// <summary>
    /// Disabled while not interactable, else Pressed while the pointer is down, else Selected while
    /// it is the selected one, else Highlighted while the pointer is inside, else Normal. Every change
    /// calls DoStateTransition.
    /// </summary>
    public class Selectable : UIBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler,
        IPointerUpHandler
    {
        public enum Transition
        {
            None,
            ColorTint,
            SpriteSwap,
            Animation
        }

        protected enum SelectionState
        {
            Normal,
            Highlighted,
            Pressed,
            Selected,
            Disabled
        }

        private static Selectable _selected;
        private bool _interactable = true;
        private bool _pointerInside;
        private bool _pointerDown;

        public Transition transition { get; set; } = Transition.ColorTint;
        public ColorBlock colors { get; set; } = ColorBlock.defaultColorBlock;
        public SpriteState spriteState { get; set; }
        public AnimationTriggers animationTriggers { get; set; } = new AnimationTriggers();
        public Graphic targetGraphic { get; set; }

        public bool interactable
        {
            get { return _interactable; }
            set
            {
                _interactable = value;
                Evaluate();
            }
        }

        private SelectionState CurrentState
        {
            get
            {
                return !_interactable ? SelectionState.Disabled
                    : _pointerDown ? SelectionState.Pressed
                    : _selected == this ? SelectionState.Selected
                    : _pointerInside ? SelectionState.Highlighted
                    : SelectionState.Normal;
            }
        }

        protected virtual void OnEnable()
        {
            DoStateTransition(CurrentState, true);
        }

        protected virtual void OnDisable()
        {
            // No transition runs here, so the tint stays as it was; Unity's OnDisable also clears
            // the state instantly, back to white with Color Tint.
            _pointerInside = false;
            _pointerDown = false;
            if (_selected == this)
            {
                _selected = null;
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            _pointerInside = true;
            Evaluate();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            _pointerInside = false;
            Evaluate();
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            _pointerDown = true;
            var previous = _selected;
            // Selects even while not interactable and for any button; Unity selects only an
            // interactable Selectable with navigation on, and only on a left press.
            _selected = this;
            if (previous != null && previous != this)
            {
                previous.Evaluate();
            }
            Evaluate();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            _pointerDown = false;
            Evaluate();
        }

        private void Evaluate()
        {
            if (gameObject.activeInHierarchy)
            {
                DoStateTransition(CurrentState, false);
            }
        }

        /// <summary>
        /// With Color Tint, fades targetGraphic to the state's colour times colorMultiplier. Called
        /// only while active: from OnEnable and from Evaluate.
        /// </summary>
        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
            // SpriteSwap and Animation do nothing here; Unity swaps the target Image's sprite or
            // sets the Animator trigger.
            if (transition != Transition.ColorTint || targetGraphic == null)
            {
                return;
            }
            var color = state == SelectionState.Disabled ? colors.disabledColor
                : state == SelectionState.Pressed ? colors.pressedColor
                : state == SelectionState.Selected ? colors.selectedColor
                : state == SelectionState.Highlighted ? colors.highlightedColor
                : colors.normalColor;
            targetGraphic.CrossFadeColor(color * colors.colorMultiplier, instant ? 0f : colors.fadeDuration, true, true);
        }
    }

    /// <summary>
    /// Has no onClick or click handling, unlike Unity's Button.
    /// </summary>
    public class Button : Selectable
    {
    }
}
