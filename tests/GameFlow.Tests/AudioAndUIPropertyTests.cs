// Tests of the Get*/Set*Property actions for audio filters, audio sources and UI components: a Set
// action writes into the stand-in component, a Get action reads it back into a Variable.
using GameFlow;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace GameFlow.Tests
{
    /// <summary>
    /// Each test adds a component to go, the test object, and checks that a value survives the trip
    /// between the component and a Variable. The Read&lt;T&gt; calls take a component and a
    /// Property value and return what the Get action outputs. The Run&lt;T&gt; calls pass pairs of
    /// private field names and values that configure the action before it runs.
    /// </summary>
    public class AudioAndUIPropertyTests : Scene
    {
        [Fact]
        public void GetAudioEchoFilterPropertyReadsSettings()
        {
            AudioEchoFilter f = go.AddComponent<AudioEchoFilter>();
            f.delay = 250; f.wetMix = 0.3f;
            // The delay is assigned from the int 250, but the expected value is 250f. Assert.Equal
            // compares the result by its runtime type, so the Delay output has to be a float; an
            // int result would not match.
            Assert.Equal(250f, Read<GetAudioEchoFilterProperty>(f, GetAudioEchoFilterProperty.Property.Delay));
            // An exact float comparison is sound here because 0.3f is stored and read back with no
            // arithmetic in between.
            Assert.Equal(0.3f, Read<GetAudioEchoFilterProperty>(f, GetAudioEchoFilterProperty.Property.WetMix));
        }

        [Fact]
        public void GetAudioHighPassFilterPropertyReadsSettings()
        {
            AudioHighPassFilter f = go.AddComponent<AudioHighPassFilter>();
            f.cutoffFrequency = 800; f.highpassResonanceQ = 2;
            Assert.Equal(800f, Read<GetAudioHighPassFilterProperty>(f, GetAudioHighPassFilterProperty.Property.CutoffFrequency));
            // highpassResonanceQ is assigned the int 2. The expected 2f means the output comes
            // back as a float, as it does for the cutoff frequency.
            Assert.Equal(2f, Read<GetAudioHighPassFilterProperty>(f, GetAudioHighPassFilterProperty.Property.HighpassResonanceQ));
        }

        [Fact]
        public void GetAudioLowPassFilterPropertyReadsSettingsAndCurve()
        {
            AudioLowPassFilter f = go.AddComponent<AudioLowPassFilter>();
            AnimationCurve curve = new AnimationCurve();
            f.customCutoffCurve = curve; f.lowpassResonanceQ = 3;
            // Assert.Same checks reference identity, so the action must output the very curve that
            // was assigned, not an equal copy.
            Assert.Same(curve, Read<GetAudioLowPassFilterProperty>(f, GetAudioLowPassFilterProperty.Property.CustomCutoffCurve));
            Assert.Equal(3f, Read<GetAudioLowPassFilterProperty>(f, GetAudioLowPassFilterProperty.Property.LowpassResonanceQ));
        }

        [Fact]
        public void GetAudioReverbFilterPropertyReadsLevelsAndPreset()
        {
            AudioReverbFilter f = go.AddComponent<AudioReverbFilter>();
            f.hfReference = 5000; f.reverbPreset = AudioReverbPreset.Cave;
            Assert.Equal(5000f, Read<GetAudioReverbFilterProperty>(f, GetAudioReverbFilterProperty.Property.HfReference));
            // The preset comes back as an AudioReverbPreset value, not as its underlying number,
            // so it matches the enum literal.
            Assert.Equal(AudioReverbPreset.Cave, Read<GetAudioReverbFilterProperty>(f, GetAudioReverbFilterProperty.Property.ReverbPreset));
        }

        [Fact]
        public void GetAudioReverbZonePropertyReadsSettings()
        {
            AudioReverbZone z = go.AddComponent<AudioReverbZone>();
            z.LFReference = 250; z.room = -1000;
            Assert.Equal(250f, Read<GetAudioReverbZoneProperty>(z, GetAudioReverbZoneProperty.Property.LFReference));
            // LFReference is expected as the float 250f and Room as the int -1000, so each
            // property keeps its own numeric type in the output.
            Assert.Equal(-1000, Read<GetAudioReverbZoneProperty>(z, GetAudioReverbZoneProperty.Property.Room));
        }

        [Fact]
        public void GetAudioSourcePropertyReadsSettingsOfEachType()
        {
            AudioSource s = go.AddComponent<AudioSource>();
            s.mute = true; s.volume = 0.25f; s.priority = 7; s.rolloffMode = AudioRolloffMode.Linear;
            // The four reads cover one property of each output kind: a bool, a float, an int and
            // an enum.
            Assert.Equal(true, Read<GetAudioSourceProperty>(s, GetAudioSourceProperty.Property.Mute));
            Assert.Equal(0.25f, Read<GetAudioSourceProperty>(s, GetAudioSourceProperty.Property.Volume));
            Assert.Equal(7, Read<GetAudioSourceProperty>(s, GetAudioSourceProperty.Property.Priority));
            Assert.Equal(AudioRolloffMode.Linear, Read<GetAudioSourceProperty>(s, GetAudioSourceProperty.Property.RolloffMode));
        }

        [Fact]
        public void GetPropertyWithoutSourceLeavesOutputUnchanged()
        {
            Variable output = Var(5f);
            // No "_target" is given, so there is no AudioSource to read. The assertion shows that
            // the action then writes nothing: the 5f already in output stays rather than being
            // cleared or zeroed.
            Run<GetAudioSourceProperty>("_property", GetAudioSourceProperty.Property.Volume, "_output", output);
            Assert.Equal(5f, output.GetValue());
        }

        [Fact]
        public void GetButtonPropertyReadsNestedSettings()
        {
            Button b = go.AddComponent<Button>();
            Image image = go.AddComponent<Image>();
            // The Image property is reached through targetGraphic, which is why the image is
            // assigned there rather than read from the component list.
            b.targetGraphic = image;
            // animationTriggers is changed in place on the button. The read below sees "Push", so
            // the action reads the same trigger object the button holds.
            b.animationTriggers.pressedTrigger = "Push";
            // Property names joined with an underscore, such as AnimationTriggers_PressedTrigger,
            // select a field inside a nested settings object.
            Assert.Equal("Push", Read<GetButtonProperty>(b, GetButtonProperty.Property.AnimationTriggers_PressedTrigger));
            // Image is never set as a property of its own. It resolves to the graphic assigned as
            // targetGraphic, the same instance.
            Assert.Same(image, Read<GetButtonProperty>(b, GetButtonProperty.Property.Image));
            // The navigation settings are never touched in this test, so Automatic is the mode a
            // new Button starts with.
            Assert.Equal(Navigation.Mode.Automatic, Read<GetButtonProperty>(b, GetButtonProperty.Property.Navigation_Mode));
        }

        [Fact]
        public void GetCanvasGroupPropertyReadsAlphaAndFlags()
        {
            CanvasGroup g = go.AddComponent<CanvasGroup>();
            g.alpha = 0.5f; g.interactable = false;
            Assert.Equal(0.5f, Read<GetCanvasGroupProperty>(g, GetCanvasGroupProperty.Property.Alpha));
            // interactable was set to false, and it reads back as the bool false, not as a number.
            Assert.Equal(false, Read<GetCanvasGroupProperty>(g, GetCanvasGroupProperty.Property.Interactable));
        }

        [Fact]
        public void GetCanvasPropertyReadsSettingsAndRoot()
        {
            Canvas c = go.AddComponent<Canvas>();
            c.sortingLayerName = "UI"; c.renderMode = RenderMode.WorldSpace;
            Assert.Equal("UI", Read<GetCanvasProperty>(c, GetCanvasProperty.Property.SortingLayerName));
            Assert.Equal(RenderMode.WorldSpace, Read<GetCanvasProperty>(c, GetCanvasProperty.Property.RenderMode));
            // IsRootCanvas is derived, not assigned: a lone canvas on the test object, with no
            // canvas above it, reports true.
            Assert.Equal(true, Read<GetCanvasProperty>(c, GetCanvasProperty.Property.IsRootCanvas));
        }

        [Fact]
        public void GetCanvasScalerPropertyReadsSettings()
        {
            CanvasScaler s = go.AddComponent<CanvasScaler>();
            s.referenceResolution = new Vector2(1920, 1080); s.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            // Vector2 is a value type, so Equal compares the components 1920 and 1080 rather than
            // identity.
            Assert.Equal(new Vector2(1920, 1080), Read<GetCanvasScalerProperty>(s, GetCanvasScalerProperty.Property.ReferenceResolution));
            Assert.Equal(CanvasScaler.ScaleMode.ScaleWithScreenSize, Read<GetCanvasScalerProperty>(s, GetCanvasScalerProperty.Property.UiScaleMode));
        }

        [Fact]
        public void GetGUITextPropertyReadsTextAndSize()
        {
            GUIText t = go.AddComponent<GUIText>();
            t.text = "Score"; t.fontSize = 20;
            // Var() with no argument creates one empty output Variable. The three reads below
            // share it, and each Run overwrites its value.
            Variable output = Var();
            // The GUIText getter is driven through Run with explicit _target, _property and
            // _output fields instead of Read.
            Run<GetGUITextProperty>("_target", t, "_property", GetGUITextProperty.Property.Text, "_output", output);
            Assert.Equal("Score", output.GetValue());
            Run<GetGUITextProperty>("_target", t, "_property", GetGUITextProperty.Property.FontSize, "_output", output);
            // fontSize comes back as an int, so it is compared with 20, not 20f.
            Assert.Equal(20, output.GetValue());
            t.pixelOffset = new Vector2(3, 4);
            // pixelOffset was set after the first two reads, and this read sees it, so each Run
            // reads the component's current state.
            Run<GetGUITextProperty>("_target", t, "_property", GetGUITextProperty.Property.PixelOffset, "_output", output);
            Assert.Equal(new Vector2(3, 4), output.GetValue());
        }

        [Fact]
        public void GetGUITexturePropertyReadsTextureAndInset()
        {
            GUITexture t = go.AddComponent<GUITexture>();
            Texture tex = new Texture(); t.texture = tex; t.pixelInset = new Rect(1, 2, 3, 4);
            Variable output = Var();
            Run<GetGUITextureProperty>("_target", t, "_property", GetGUITextureProperty.Property.Texture, "_output", output);
            Assert.Same(tex, output.GetValue());
            Run<GetGUITextureProperty>("_target", t, "_property", GetGUITextureProperty.Property.PixelInset, "_output", output);
            // Rect equality compares x, y, width and height, here 1, 2, 3 and 4.
            Assert.Equal(new Rect(1, 2, 3, 4), output.GetValue());
        }

        [Fact]
        public void GetImagePropertyReadsFillAndSprite()
        {
            Image i = go.AddComponent<Image>();
            Sprite sprite = new Sprite(); i.sprite = sprite; i.fillAmount = 0.4f;
            Assert.Equal(0.4f, Read<GetImageProperty>(i, GetImageProperty.Property.FillAmount));
            // No override sprite is ever assigned, yet OverrideSprite returns the sprite set on i.
            // The read falls back to the plain sprite.
            Assert.Same(sprite, Read<GetImageProperty>(i, GetImageProperty.Property.OverrideSprite));
            // Type is never set, so Simple is the starting image type.
            Assert.Equal(Image.Type.Simple, Read<GetImageProperty>(i, GetImageProperty.Property.Type));
        }

        [Fact]
        public void GetInputFieldPropertyReadsTextAndAsterisk()
        {
            InputField f = go.AddComponent<InputField>();
            f.text = "abc"; f.asteriskChar = '#'; f.lineType = InputField.LineType.MultiLineNewline;
            Assert.Equal("abc", Read<GetInputFieldProperty>(f, GetInputFieldProperty.Property.Text));
            // The char '#' comes back as the one-character string "#", so strings are compared,
            // not chars.
            Assert.Equal("#", Read<GetInputFieldProperty>(f, GetInputFieldProperty.Property.AsteriskChar));
            // MultiLine is a derived bool: the line type MultiLineNewline makes it true.
            Assert.Equal(true, Read<GetInputFieldProperty>(f, GetInputFieldProperty.Property.MultiLine));
        }

        [Fact]
        public void GetRawImagePropertyReadsTextureAndUvRect()
        {
            RawImage r = go.AddComponent<RawImage>();
            Texture tex = new Texture(); r.texture = tex; r.uvRect = new Rect(0, 0, 0.5f, 0.5f);
            // MainTexture returns the texture assigned to r.texture, the same instance.
            Assert.Same(tex, Read<GetRawImageProperty>(r, GetRawImageProperty.Property.MainTexture));
            Assert.Equal(new Rect(0, 0, 0.5f, 0.5f), Read<GetRawImageProperty>(r, GetRawImageProperty.Property.UvRect));
        }

        [Fact]
        public void GetScrollbarPropertyReadsValueAndSteps()
        {
            Scrollbar s = go.AddComponent<Scrollbar>();
            s.value = 0.3f; s.numberOfSteps = 5;
            // With 5 steps the scrollbar holds only the positions 0, 0.25, 0.5, 0.75 and 1. The
            // value 0.3 reads back as the nearest of these, 0.25, even though it was set before
            // numberOfSteps.
            Assert.Equal(0.25f, Read<GetScrollbarProperty>(s, GetScrollbarProperty.Property.Value));
            // numberOfSteps comes back as the int 5.
            Assert.Equal(5, Read<GetScrollbarProperty>(s, GetScrollbarProperty.Property.NumberOfSteps));
        }

        [Fact]
        public void GetSelectablePropertyReadsColorsAndTransition()
        {
            Selectable s = go.AddComponent<Selectable>();
            s.transition = Selectable.Transition.SpriteSwap;
            // Colors_ColorMultiplier was never set, so 1f is the multiplier a new Selectable
            // carries in its colors block.
            Assert.Equal(1f, Read<GetSelectableProperty>(s, GetSelectableProperty.Property.Colors_ColorMultiplier));
            Assert.Equal(Selectable.Transition.SpriteSwap, Read<GetSelectableProperty>(s, GetSelectableProperty.Property.Transition));
        }

        [Fact]
        public void GetShadowPropertyReadsEffect()
        {
            Shadow s = go.AddComponent<Shadow>();
            s.effectDistance = new Vector2(2, -2); s.useGraphicAlpha = false;
            // The negative y component is kept as written, giving (2, -2).
            Assert.Equal(new Vector2(2, -2), Read<GetShadowProperty>(s, GetShadowProperty.Property.EffectDistance));
            Assert.Equal(false, Read<GetShadowProperty>(s, GetShadowProperty.Property.UseGraphicAlpha));
        }

        [Fact]
        public void GetSliderPropertyReadsRangeAndValue()
        {
            Slider s = go.AddComponent<Slider>();
            s.maxValue = 10; s.value = 5;
            Assert.Equal(10f, Read<GetSliderProperty>(s, GetSliderProperty.Property.MaxValue));
            Assert.Equal(5f, Read<GetSliderProperty>(s, GetSliderProperty.Property.Value));
            // NormalizedValue is computed, not stored. (5 - min) / (10 - min) = 0.5 holds only
            // when min is 0, so minValue stays at 0 here.
            Assert.Equal(0.5f, Read<GetSliderProperty>(s, GetSliderProperty.Property.NormalizedValue));
        }

        [Fact]
        public void GetTextPropertyReadsTextAndFontSettings()
        {
            Text t = go.AddComponent<Text>();
            t.text = "Hi"; t.fontStyle = FontStyle.Bold;
            Assert.Equal("Hi", Read<GetTextProperty>(t, GetTextProperty.Property.Text));
            Assert.Equal(FontStyle.Bold, Read<GetTextProperty>(t, GetTextProperty.Property.FontStyle));
        }

        [Fact]
        public void SetAudioChorusFilterPropertyWritesSettings()
        {
            AudioChorusFilter f = go.AddComponent<AudioChorusFilter>();
            // Each property has its own typed value field named after it, here _rateValue for
            // Rate.
            Run<SetAudioChorusFilterProperty>("_target", f, "_property", SetAudioChorusFilterProperty.Property.Rate, "_rateValue", 2f);
            // _valueVar supplies the value through a Variable instead of a typed field, and the
            // 0.1f it holds ends up in wetMix3.
            Run<SetAudioChorusFilterProperty>("_target", f, "_property", SetAudioChorusFilterProperty.Property.WetMix3, "_valueVar", Var(0.1f));
            Assert.Equal(2f, f.rate);
            Assert.Equal(0.1f, f.wetMix3);
        }

        [Fact]
        public void SetAudioDistortionFilterPropertyWritesLevel()
        {
            AudioDistortionFilter f = go.AddComponent<AudioDistortionFilter>();
            // No _property is passed, so the action uses the property it starts with. The
            // assertion shows that this property is distortionLevel.
            Run<SetAudioDistortionFilterProperty>("_target", f, "_distortionLevelValue", 0.9f);
            Assert.Equal(0.9f, f.distortionLevel);
        }

        [Fact]
        public void SetAudioEchoFilterPropertyWritesSettings()
        {
            AudioEchoFilter f = go.AddComponent<AudioEchoFilter>();
            // The field names follow the pattern _<property>Value: Delay reads _delayValue and
            // DryMix reads _dryMixValue.
            Run<SetAudioEchoFilterProperty>("_target", f, "_property", SetAudioEchoFilterProperty.Property.Delay, "_delayValue", 120f);
            Run<SetAudioEchoFilterProperty>("_target", f, "_property", SetAudioEchoFilterProperty.Property.DryMix, "_dryMixValue", 0.2f);
            Assert.Equal(120f, f.delay);
            Assert.Equal(0.2f, f.dryMix);
        }

        [Fact]
        public void SetAudioHighPassFilterPropertyWritesSettings()
        {
            AudioHighPassFilter f = go.AddComponent<AudioHighPassFilter>();
            // Without a _property field the action writes cutoffFrequency, the property it starts
            // with.
            Run<SetAudioHighPassFilterProperty>("_target", f, "_cutoffFrequencyValue", 300f);
            Run<SetAudioHighPassFilterProperty>("_target", f, "_property", SetAudioHighPassFilterProperty.Property.HighpassResonanceQ, "_highpassResonanceQValue", 4f);
            Assert.Equal(300f, f.cutoffFrequency);
            Assert.Equal(4f, f.highpassResonanceQ);
        }

        [Fact]
        public void SetAudioLowPassFilterPropertyWritesCurveAndFrequency()
        {
            AudioLowPassFilter f = go.AddComponent<AudioLowPassFilter>();
            AnimationCurve curve = new AnimationCurve();
            // With no _property the action writes customCutoffCurve, and Assert.Same below shows
            // the curve object is stored as is.
            Run<SetAudioLowPassFilterProperty>("_target", f, "_customCutoffCurveValue", curve);
            Run<SetAudioLowPassFilterProperty>("_target", f, "_property", SetAudioLowPassFilterProperty.Property.CutoffFrequency, "_cutoffFrequencyValue", 900f);
            Assert.Same(curve, f.customCutoffCurve);
            Assert.Equal(900f, f.cutoffFrequency);
        }

        [Fact]
        public void SetAudioReverbFilterPropertyWritesLevelAndPreset()
        {
            AudioReverbFilter f = go.AddComponent<AudioReverbFilter>();
            // The negative level -200f is written unchanged.
            Run<SetAudioReverbFilterProperty>("_target", f, "_property", SetAudioReverbFilterProperty.Property.RoomHF, "_roomHFValue", -200f);
            // The enum value is passed straight into its typed field, _reverbPresetValue.
            Run<SetAudioReverbFilterProperty>("_target", f, "_property", SetAudioReverbFilterProperty.Property.ReverbPreset, "_reverbPresetValue", AudioReverbPreset.Arena);
            Assert.Equal(-200f, f.roomHF);
            Assert.Equal(AudioReverbPreset.Arena, f.reverbPreset);
        }

        [Fact]
        public void SetAudioReverbZonePropertyWritesSettings()
        {
            AudioReverbZone z = go.AddComponent<AudioReverbZone>();
            // The field name keeps the property's capitals, _HFReferenceValue, following the same
            // _<property>Value pattern.
            Run<SetAudioReverbZoneProperty>("_target", z, "_property", SetAudioReverbZoneProperty.Property.HFReference, "_HFReferenceValue", 4000f);
            // The Variable holds the int -50, and reverb is asserted as the int -50.
            Run<SetAudioReverbZoneProperty>("_target", z, "_property", SetAudioReverbZoneProperty.Property.Reverb, "_valueVar", Var(-50));
            Assert.Equal(4000f, z.HFReference);
            Assert.Equal(-50, z.reverb);
        }

        [Fact]
        public void SetOutlinePropertyWritesEffect()
        {
            Outline o = go.AddComponent<Outline>();
            // Without _property the action writes effectColor, the property it starts with.
            Run<SetOutlineProperty>("_target", o, "_effectColorValue", new Color(1, 0, 0, 1));
            Run<SetOutlineProperty>("_target", o, "_property", SetOutlineProperty.Property.EffectDistance, "_effectDistanceValue", new Vector2(3, 3));
            Assert.Equal(new Color(1, 0, 0, 1), o.effectColor);
            Assert.Equal(new Vector2(3, 3), o.effectDistance);
        }

        [Fact]
        public void SetRawImagePropertyWritesColorAndTexture()
        {
            RawImage r = go.AddComponent<RawImage>();
            Texture tex = new Texture();
            // Without _property the action writes color, the property it starts with.
            Run<SetRawImageProperty>("_target", r, "_colorValue", new Color(0, 1, 0, 1));
            Run<SetRawImageProperty>("_target", r, "_property", SetRawImageProperty.Property.Texture, "_textureValue", tex);
            Assert.Equal(new Color(0, 1, 0, 1), r.color);
            Assert.Same(tex, r.texture);
        }

        [Fact]
        public void SetScrollbarPropertyWritesValueAndSize()
        {
            Scrollbar s = go.AddComponent<Scrollbar>();
            // By the _<property>Value pattern, the typed field for Value is _valueValue.
            Run<SetScrollbarProperty>("_target", s, "_property", SetScrollbarProperty.Property.Value, "_valueValue", 0.6f);
            // Size takes its value from a Variable through _valueVar instead of a typed field.
            Run<SetScrollbarProperty>("_target", s, "_property", SetScrollbarProperty.Property.Size, "_valueVar", Var(0.3f));
            Assert.Equal(0.6f, s.value);
            Assert.Equal(0.3f, s.size);
        }

        [Fact]
        public void SetSelectablePropertyEditsOneFieldOfAStructGroup()
        {
            Selectable s = go.AddComponent<Selectable>();
            Selectable down = go.AddComponent<Selectable>();
            // Colors_NormalColor edits a single field inside the colors group. The asserts below
            // check that fadeDuration and the navigation mode keep the values a new Selectable
            // starts with.
            Run<SetSelectableProperty>("_target", s, "_property", SetSelectableProperty.Property.Colors_NormalColor, "_normalColorValue", new Color(0, 0, 1, 1));
            // Navigation_SelectOnDown takes a Selectable reference, here a second Selectable on
            // the same object.
            Run<SetSelectableProperty>("_target", s, "_property", SetSelectableProperty.Property.Navigation_SelectOnDown, "_selectOnDownValue", down);
            Run<SetSelectableProperty>("_target", s, "_property", SetSelectableProperty.Property.Transition, "_transitionValue", Selectable.Transition.None);
            Assert.Equal(new Color(0, 0, 1, 1), s.colors.normalColor);
            // fadeDuration was never written, so 0.1 shows the other fields of colors survived the
            // edit of normalColor.
            Assert.Equal(0.1f, s.colors.fadeDuration);
            Assert.Same(down, s.navigation.selectOnDown);
            // Setting selectOnDown likewise leaves navigation.mode at Automatic.
            Assert.Equal(Navigation.Mode.Automatic, s.navigation.mode);
            Assert.Equal(Selectable.Transition.None, s.transition);
        }

        [Fact]
        public void SetShadowPropertyWritesEffect()
        {
            Shadow sh = go.AddComponent<Shadow>();
            Run<SetShadowProperty>("_target", sh, "_property", SetShadowProperty.Property.UseGraphicAlpha, "_useGraphicAlphaValue", false);
            Run<SetShadowProperty>("_target", sh, "_property", SetShadowProperty.Property.EffectColor, "_valueVar", Var(new Color(1, 1, 0, 1)));
            Assert.False(sh.useGraphicAlpha);
            Assert.Equal(new Color(1, 1, 0, 1), sh.effectColor);
        }

        [Fact]
        public void SetSliderPropertyWritesRangeAndValue()
        {
            Slider s = go.AddComponent<Slider>();
            // maxValue is raised to 20 first, so the value 8 written next lies inside the range.
            Run<SetSliderProperty>("_target", s, "_property", SetSliderProperty.Property.MaxValue, "_maxValueValue", 20f);
            Run<SetSliderProperty>("_target", s, "_property", SetSliderProperty.Property.Value, "_valueValue", 8f);
            Run<SetSliderProperty>("_target", s, "_property", SetSliderProperty.Property.WholeNumbers, "_wholeNumbersValue", true);
            Assert.Equal(20f, s.maxValue);
            Assert.Equal(8f, s.value);
            Assert.True(s.wholeNumbers);
            // A new range keeps the value within it.
            Run<SetSliderProperty>("_target", s, "_property", SetSliderProperty.Property.MaxValue, "_maxValueValue", 3f);
            // Lowering maxValue to 3 pulls the stored 8 down to 3.
            Assert.Equal(3f, s.value);
        }
    }
}
