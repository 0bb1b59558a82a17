/*
 * Builds each widget on a GameObject that has the child objects the widget looks up, then calls
 * it. Time is advanced with Host.Run so that tweens and animation clips reach the state the
 * asserts check. The _ended field links one test to the WaitFor coroutine it starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DigitalRubyShared;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.UI.Widget;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static RensaNix.CatRun.Example.Scene;

namespace RensaNix.CatRun.Tests
{
    public class WidgetTests
    {
        /// <summary>
        /// Set only by WaitFor once the awaited coroutine has finished.
        /// </summary>
        private bool _ended;

        [Fact]
        public void ProgressBarClampsAndTweensLineAndText()
        {
            var barObject = new GameObject("Bar");
            var text = Child(barObject, "Hp").AddComponent<TextMeshProUGUI>();
            var renderer = barObject.AddComponent<MeshRenderer>();
            var bar = barObject.AddComponent<CustomProgressBar>();
            // With the default maximum of 100, a value of 30 shows as 30/100 and sets the
            // material's _line to 0.3 once 1.1 s have run.
            bar.Value = 30;
            Host.Run(1.1f);
            Assert.Equal("30/100", text.text);
            Assert.Equal(0.3f, renderer.material.GetFloat("_line"));

            bar.Value = 60;
            // Half a second into the move from 30 to 60, the shown number is strictly between
            // them, so the text counts up rather than jumping.
            Host.Run(0.5f);
            Assert.InRange(int.Parse(text.text.Split('/')[0]), 31, 59);
            // A value of 150 is clamped to the maximum of 100.
            bar.Value = 150;
            Host.Run(1.1f);
            Assert.Equal("100/100", text.text);
            // Lowering MaxValue below the current value clamps Value to 20, and the text and line
            // follow as 20/20 and 1.
            bar.MaxValue = 20;
            Host.Run(1.1f);
            Assert.Equal(new object[] { 20, "20/20", 1f }, new object[] { bar.Value, text.text, renderer.material.GetFloat("_line") });
        }

        [Fact]
        public void AnimateButtonPlaysStateOrLogsWithoutAnimator()
        {
            var buttonObject = new GameObject("Button");
            var animator = AnimatorChild(buttonObject, "Press", 0.25f);
            // PlayAnimation starts the named state on the Animator that AnimatorChild built.
            buttonObject.AddComponent<UIAnimateButton>().PlayAnimation("Press");
            Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Press"));
            var bare = new GameObject("Bare").AddComponent<UIAnimateButton>();
            // Without any Animator the call logs an error instead of throwing.
            Assert.Contains("Can't find Animation", Log.Errors(() => bare.PlayAnimation("Press")));
        }

        [Fact]
        public void ButtonClicksOnEndedTapWhileInteractable()
        {
            var buttonObject = new GameObject("Button");
            var background = Child(buttonObject, "Background").AddComponent<SpriteRenderer>();
            var button = buttonObject.AddComponent<UIButton>(new { _background = background });
            var clicks = 0;
            button.OnClick += () => clicks++;
            // Only a tap in the Ended state counts as a click, and Began is ignored.
            button.OnTap(new GestureRecognizer { State = GestureRecognizerState.Began });
            Assert.Equal(0, clicks);
            var tap = new GestureRecognizer { State = GestureRecognizerState.Ended };
            button.OnTap(tap);
            Assert.Equal(1, clicks);
            // A button that is not interactable ignores taps and sets its background alpha to 0,
            // and turning interaction back on restores alpha 1.
            button.Interactable = false;
            button.OnTap(tap);
            Assert.Equal(new[] { 1f, 0f }, new[] { clicks, background.color.a });
            button.Interactable = true;
            Assert.Equal(1f, background.color.a);
            // IsVisible follows whether the button's GameObject is active.
            Assert.True(button.IsVisible());
            buttonObject.SetActive(false);
            Assert.False(button.IsVisible());
        }

        [Fact]
        public void HighLightFollowsPointerOnlyWhileEnabled()
        {
            var buttonObject = new GameObject("Button");
            var highlight = Child(buttonObject, "Highlight");
            highlight.AddComponent<SpriteRenderer>();
            var button = buttonObject.AddComponent<UIHighLightButton>();
            // The highlight child is already hidden once the button is added.
            Assert.False(highlight.activeSelf);
            button.OnPointerEnter(null);
            Assert.True(highlight.activeSelf);
            // With EnableHighLight false, the exit leaves the highlight shown; once it is
            // re-enabled, the exit hides it.
            button.EnableHighLight = false;
            button.OnPointerExit(null);
            Assert.True(highlight.activeSelf);
            button.EnableHighLight = true;
            button.OnPointerExit(null);
            Assert.False(highlight.activeSelf);
        }

        [Fact]
        public void MultipleImageButtonTintsExtraGraphicsForEachState()
        {
            var buttonObject = new GameObject("Button");
            var icon = Child(buttonObject, "Icon").AddComponent<Image>();
            var button = buttonObject.AddComponent<UIMultipleImageButton>(new
            {
                targetGraphic = buttonObject.AddComponent<Image>(), ExternalGraphics = new List<Graphic> { icon }
            });
            // Enter, down, up and disable must each tint the extra Icon with the same ColorBlock
            // color as the target graphic, and after pointer up that is the selected color.
            var states = new Action[] { () => button.OnPointerEnter(null), () => button.OnPointerDown(null), () => button.OnPointerUp(null), () => button.interactable = false };
            var colors = new[] { button.colors.highlightedColor, button.colors.pressedColor, button.colors.selectedColor, button.colors.disabledColor };
            for (var i = 0; i < states.Length; i++)
            {
                states[i]();
                Host.Run(0.2f);
                Assert.Equal(colors[i], icon.canvasRenderer.GetColor());
                Assert.Equal(colors[i], button.targetGraphic.canvasRenderer.GetColor());
            }

            var swapObject = new GameObject("Swap");
            UIMultipleImageButton swap = null;
            // Log.Errors only absorbs what the SpriteSwap setup writes, and the following pointer
            // event throws NotSupportedException.
            Log.Errors(() => swap = swapObject.AddComponent<UIMultipleImageButton>(new { transition = Selectable.Transition.SpriteSwap }));
            Assert.Throws<NotSupportedException>(() => swap.OnPointerEnter(null));
        }

        [Fact]
        public void AnimateTextSetsColorCountsUpAndPlaysClip()
        {
            var textObject = new GameObject("Text");
            var label = Child(textObject, "Label").AddComponent<TextMeshProUGUI>(new { color = Color.black });
            AnimatorChild(textObject, "Pop", 0.5f);
            var text = textObject.AddComponent<UIAnimateText>();
            text.SetText("10");
            text.AnimateIntText(25);
            // The count from 10 to 25 finishes within 0.6 s.
            Host.Run(0.6f);
            Assert.Equal("25", label.text);
            text.SetColor(Color.white);
            Assert.Equal(Color.white, label.color);
            // ResetColor brings back the black the label had before SetColor.
            text.ResetColor();
            Assert.Equal(Color.black, label.color);

            // The returned coroutine ends with the 0.5 s clip: it is not done at 0.4 s and is done
            // by 0.6 s.
            text.StartCoroutine(WaitFor(text.PlayAnimation("Pop")));
            Host.Run(0.4f);
            Assert.False(_ended);
            Host.Run(0.2f);
            Assert.True(_ended);
            var bare = new GameObject("Bare");
            Child(bare, "Label").AddComponent<TextMeshProUGUI>();
            Coroutine none = null;
            // With no Animator, the miss is logged and the returned coroutine is null.
            Assert.Contains("Can't find Animation", Log.Errors(() => none = bare.AddComponent<UIAnimateText>().PlayAnimation("Pop")));
            Assert.Null(none);
        }

        [Fact]
        public void TotalPointTextRestartsCountAndFadesHighlight()
        {
            var panel = new GameObject("Panel");
            var totalObject = Child(panel, "Total");
            var label = Child(totalObject, "Label").AddComponent<TextMeshProUGUI>(new { text = "0" });
            AnimatorChild(totalObject, "Bounce", 0.3f);
            var highlight = Child(Child(totalObject, "Effects"), "Highlight").AddComponent<SpriteRenderer>();
            var total = totalObject.AddComponent<UITotalPointText>();
            // Root is the panel that holds the widget's object.
            Assert.Same(panel.transform, total.Root);
            Assert.NotNull(total.PlayAnimation("Bounce"));
            Host.Run(0.3f);
            // The Effects/Highlight sprite starts inactive.
            Assert.False(highlight.gameObject.activeSelf);

            // A second AnimateIntText restarts the count from the number on screen. One frame
            // later the text lies between 10 and that number, not back at 40, and 0.6 s later it
            // settles on 10.
            total.AnimateIntText(40);
            Host.Run(0.2f);
            var shown = int.Parse(label.text);
            total.AnimateIntText(10);
            Host.Run(Host.FrameTime);
            Assert.InRange(int.Parse(label.text), 10, shown);
            Host.Run(0.6f);
            Assert.Equal("10", label.text);

            // Highlight(true) leaves the sprite active at full alpha after 0.3 s, and
            // Highlight(false) makes it inactive again after 0.3 s.
            total.Highlight(false);
            total.Highlight(true);
            Host.Run(0.3f);
            Assert.True(highlight.gameObject.activeSelf);
            Assert.Equal(1f, highlight.color.a);
            total.Highlight(false);
            Host.Run(0.3f);
            Assert.False(highlight.gameObject.activeSelf);
            // ForceHighlight takes effect at once, with no time advanced.
            total.ForceHighlight(true);
            Assert.True(highlight.gameObject.activeSelf);
        }

        /// <summary>
        /// Yields the given coroutine, so _ended turns true only after that coroutine completes.
        /// </summary>
        private IEnumerator WaitFor(Coroutine coroutine)
        {
            yield return coroutine;
            _ended = true;
        }
    }
}
