/*
 * Sets the screen size from the command line, then builds each game behaviour in turn on its own
 * GameObject, calls it and prints what it ends up showing. A block creates the child objects and
 * components it needs before the behaviour itself, because AddComponent fills the fields and runs
 * Awake and OnEnable at once. Host.Run steps whole frames between calls. Every block shares one
 * clock and one tween list, so Time.time keeps growing from one block to the next.
 */
using System;
using System.Collections.Generic;
using DigitalRubyShared;
using RensaNix.CatRun.Battle.Utility;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.UI.Widget;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static RensaNix.CatRun.Example.Scene;

namespace RensaNix.CatRun.Example
{
    /// <summary>
    /// Does the engine's part for the game's behaviours on a screen of the given width and height:
    /// builds their GameObjects, delivers a tap and pointer events, steps frames until the tweens
    /// end and prints what each one shows.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Both sizes come from the arguments only when there are at least two; otherwise the
            // screen is 1920x1080. A non-number throws from int.Parse. This has to run first,
            // because each AddComponent below runs Awake and OnEnable straight away.
            Screen.SetResolution(args.Length > 1 ? int.Parse(args[0]) : 1920,
                args.Length > 1 ? int.Parse(args[1]) : 1080, true);

            // Each property of the anonymous object sets the field or property of that name,
            // private ones included, looked up from AutoFitScreen through its base classes. A name
            // with no match throws ArgumentException.
            var camera = new GameObject("Camera").AddComponent<AutoFitScreen>(new { DisZ2720 = -52f, DisZ2411 = -18f });
            Console.WriteLine("AutoFitScreen camera z: {0}", camera.transform.localPosition.z);
            var canvas = new GameObject("Canvas").AddComponent<UIAutoFitScreen>(new
            {
                Scale16_9 = 1f, Scale16_10 = 0.9f, Scale3_2 = 0.85f, Scale27_20 = 0.8f, Scale24_11 = 1.1f
            });
            Console.WriteLine("UIAutoFitScreen canvas scale: {0}", canvas.transform.localScale);

            var barObject = new GameObject("Bar");
            barObject.AddComponent<MeshRenderer>();
            Child(barObject, "Hp").AddComponent<TextMeshProUGUI>();
            var bar = barObject.AddComponent<CustomProgressBar>();
            // Value 30 is set after each maximum, so the second pass puts the value above a
            // maximum of 20.
            foreach (var max in new[] { 100, 20 })
            {
                bar.MaxValue = max;
                bar.Value = 30;
                // Math.Ceiling turns 1.1 s into 66 frames of 1/60 s.
                Host.Run(1.1f);
                // The text comes from child Hp, which GetComponentInChildren reaches because Bar
                // has no TextMeshProUGUI of its own. A _line that was never set reads 0.
                Console.WriteLine("CustomProgressBar value 30 of max {0}: text {1}, _line {2}", max,
                    barObject.GetComponentInChildren<TextMeshProUGUI>().text, barObject.GetComponent<MeshRenderer>().material.GetFloat("_line"));
            }

            var buttonObject = new GameObject("Button");
            var background = Child(buttonObject, "Background").AddComponent<SpriteRenderer>();
            var button = buttonObject.AddComponent<UIButton>(new { _background = background });
            var clicks = 0;
            button.OnClick += () => clicks++;
            // The same Ended gesture is sent twice, the second time after Interactable is false.
            var tap = new GestureRecognizer { State = GestureRecognizerState.Ended };
            button.OnTap(tap);
            button.Interactable = false;
            button.OnTap(tap);
            Console.WriteLine("UIButton two taps, the second while not interactable: clicks {0}, background alpha {1}, visible {2}",
                clicks, background.color.a, button.IsVisible());

            var animateButtonObject = new GameObject("AnimateButton");
            var buttonAnimator = AnimatorChild(animateButtonObject, "Press", 0.25f);
            animateButtonObject.AddComponent<UIAnimateButton>().PlayAnimation("Press");
            // Checked with no frame stepped, since Play changes the reported state at once.
            Console.WriteLine("UIAnimateButton playing Press: {0}", buttonAnimator.GetCurrentAnimatorStateInfo(0).IsName("Press"));

            var highLightObject = new GameObject("HighLightButton");
            var highLight = Child(highLightObject, "Highlight");
            highLight.AddComponent<SpriteRenderer>();
            var highLightButton = highLightObject.AddComponent<UIHighLightButton>();
            // The handlers are called directly, with null event data.
            highLightButton.OnPointerEnter(null);
            Console.Write("UIHighLightButton highlight on enter: {0}", highLight.activeSelf);
            highLightButton.OnPointerExit(null);
            Console.WriteLine(", on exit: {0}", highLight.activeSelf);

            var multipleObject = new GameObject("MultipleImageButton");
            var images = new List<Graphic> { Child(multipleObject, "Icon").AddComponent<Image>(), Child(multipleObject, "Frame").AddComponent<Image>() };
            var multiple = multipleObject.AddComponent<UIMultipleImageButton>(new
            {
                targetGraphic = multipleObject.AddComponent<Image>(), ExternalGraphics = images
            });
            multiple.OnPointerEnter(null);
            // 0.2 s is 12 frames. The printed colours are the canvas renderer tints, which are
            // kept apart from each Graphic's own color.
            Host.Run(0.2f);
            Console.WriteLine("UIMultipleImageButton hovered: target {0}, icon {1}, frame {2}",
                multiple.targetGraphic.canvasRenderer.GetColor(), images[0].canvasRenderer.GetColor(), images[1].canvasRenderer.GetColor());

            var animateTextObject = new GameObject("AnimateText");
            var label = Child(animateTextObject, "Label").AddComponent<TextMeshProUGUI>();
            AnimatorChild(animateTextObject, "Pop", 0.5f);
            var animateText = animateTextObject.AddComponent<UIAnimateText>();
            animateText.SetText("10");
            animateText.AnimateIntText(25);
            animateText.SetColor(new Color(1f, 0.5f, 0f, 1f));
            animateText.PlayAnimation("Pop");
            // 36 frames, longer than the 0.5 s Pop clip.
            Host.Run(0.6f);
            Console.Write("UIAnimateText count 10 to 25: {0} in {1}", label.text, label.color);
            animateText.ResetColor();
            Console.WriteLine(", reset {0}", label.color);

            var panel = new GameObject("Panel");
            var totalObject = Child(panel, "TotalPoint");
            var totalLabel = Child(totalObject, "Label").AddComponent<TextMeshProUGUI>();
            totalLabel.text = "0";
            AnimatorChild(totalObject, "Bounce", 0.3f);
            var highlightSprite = Child(Child(totalObject, "Effects"), "Highlight").AddComponent<SpriteRenderer>();
            var total = totalObject.AddComponent<UITotalPointText>();
            // 18 frames, as long as the Bounce clip.
            Host.Run(0.3f);
            // The count to 100 starts only 12 frames after the count to 40.
            total.AnimateIntText(40);
            Host.Run(0.2f);
            total.AnimateIntText(100);
            total.Highlight(true);
            Host.Run(0.6f);
            Console.WriteLine("UITotalPointText count to 40, then to 100: {0}, highlight {1} alpha {2}, root {3}",
                totalLabel.text, highlightSprite.gameObject.activeSelf, highlightSprite.color.a, total.Root.name);
        }
    }
}
