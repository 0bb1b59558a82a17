/*
 * Animated button that shows a highlight child while the pointer is over it, using Unity
 * EventSystem enter and exit events. EnableHighLight turns this reaction on or off.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace RensaNix.CatRun.UI.Widget
{
    public class UIHighLightButton : UIAnimateButton, IPointerEnterHandler, IPointerExitHandler
    {
        private SpriteRenderer _imageHighLight;

        private bool _enableHighLight;

        public bool EnableHighLight
        {
            get { return _enableHighLight; }
            set { _enableHighLight = value; }
        }

        protected override void Awake()
        {
            base.Awake();
            // Takes the first SpriteRenderer found on this object or its children and hides it
            // before enabling highlighting.
            _imageHighLight = GetComponentInChildren<SpriteRenderer>();
            HighLight(false);
            _enableHighLight = true;
        }

        public void HighLight(bool enable)
        {
            if (_imageHighLight == null)
            {
                return;
            }

            _imageHighLight.gameObject.SetActive(enable);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // Turning EnableHighLight off leaves the highlight in whatever state it has at that
            // moment.
            if (_enableHighLight)
            {
                HighLight(true);
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (_enableHighLight)
            {
                HighLight(false);
            }
        }
    }
}
