/*
 * Button driven by gesture callbacks: OnTap raises OnClick when a tap finishes while Interactable
 * is true. Setting Interactable also shows or hides the background through its alpha.
 */
using System;
using DigitalRubyShared;
using UnityEngine;

namespace RensaNix.CatRun.UI.Widget
{
    public class UIButton : MonoBehaviour
    {
        [SerializeField] private TMPro.TextMeshProUGUI _text;
        [SerializeField] private SpriteRenderer _background;
        public Action OnClick;


        private bool _interactable = true;

        public TMPro.TextMeshProUGUI Text
        {
            get { return _text; }
        }

        public bool Interactable
        {
            get { return _interactable; }
            set
            {
                _interactable = value;
                if (_background != null)
                {
                    // Only alpha changes, 0 when not interactable and 1 when interactable, and the
                    // RGB stays the same.
                    var alpha = !_interactable ? 0f : 1f;
                    _background.color = new Color(_background.color.r, _background.color.g, _background.color.b,
                        alpha);
                }
            }
        }

        public void OnTap(GestureRecognizer gesture)
        {
            if (gesture.State == GestureRecognizerState.Ended && Interactable)
            {
                if (OnClick != null)
                {
                    OnClick();
                }
            }
        }

        public bool IsVisible()
        {
            // activeSelf ignores parents, so this can return true while an inactive parent hides
            // the button.
            return gameObject.activeSelf;
        }
    }
}
