/*
 * Button that tints its own target graphic and also cross-fades the colour of every Graphic in
 * ExternalGraphics on each state change. This extra step supports only the ColorTint transition,
 * and any other transition throws while the object is active in the hierarchy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RensaNix.CatRun.UI.Widget
{
    /// <summary>
    /// 用于一个button下有多个Image的情况
    /// </summary>
    public class UIMultipleImageButton : Button
    {
        public List<Graphic> ExternalGraphics;
        protected override void DoStateTransition(SelectionState state, bool instant)
        {
            // Unity's own transition runs first, so the main target graphic behaves as usual, and
            // the extra graphics follow afterwards.
            base.DoStateTransition(state, instant);
            Color targetColor;
            Sprite targetSprite;
            string triggerName;

            // Picks the new state's colour from the button's ColorBlock, along with the matching
            // sprite and trigger name.
            switch (state)
            {
                case SelectionState.Normal:
                    targetColor = colors.normalColor;
                    targetSprite = null;
                    triggerName = animationTriggers.normalTrigger;
                    break;
                case SelectionState.Highlighted:
                    targetColor = colors.highlightedColor;
                    targetSprite = spriteState.highlightedSprite;
                    triggerName = animationTriggers.highlightedTrigger;
                    break;
                case SelectionState.Pressed:
                    targetColor = colors.pressedColor;
                    targetSprite = spriteState.pressedSprite;
                    triggerName = animationTriggers.pressedTrigger;
                    break;
                case SelectionState.Selected:
                    targetColor = colors.selectedColor;
                    targetSprite = spriteState.selectedSprite;
                    triggerName = animationTriggers.selectedTrigger;
                    break;
                case SelectionState.Disabled:
                    targetColor = colors.disabledColor;
                    targetSprite = spriteState.disabledSprite;
                    triggerName = animationTriggers.disabledTrigger;
                    break;
                default:
                    // States outside the five listed fall back to black.
                    targetColor = Color.black;
                    targetSprite = null;
                    triggerName = string.Empty;
                    break;
            }

            // Inactive objects skip the extra graphics, so they never throw, whatever the
            // transition.
            if (gameObject.activeInHierarchy)
            {
                switch (transition)
                {
                    // Multiplying by colorMultiplier scales every channel, alpha included, so a
                    // 0.5 grey with a multiplier of 2 reaches 1.
                    case Transition.ColorTint:
                        // Instead of just targeting the graphic, tween the color for all related graphics in graphics collection
                        TweenColor(targetColor * colors.colorMultiplier, instant);
                        break;

                    default:
                        throw new System.NotSupportedException();
                }
            }
        }

        private void TweenColor(Color targetColor, bool instant)
        {
            // A null or empty list leaves every extra graphic untouched.
            if (ExternalGraphics != null && ExternalGraphics.Count > 0)
            {
                foreach (Graphic subGraphic in ExternalGraphics)
                {
                    // instant uses zero duration; otherwise fadeDuration applies. The fade ignores
                    // time scale and includes alpha.
                    subGraphic.CrossFadeColor(targetColor, instant ? 0f : colors.fadeDuration, true, true);
                }
            }
        }
    }
}
