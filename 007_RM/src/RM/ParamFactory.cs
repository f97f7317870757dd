/*
 * Builds the editor control for one game parameter. Create casts the parameter's numeric
 * RenderType to ParamRenderType and picks the matching editor class. Any value without a case of
 * its own, Slider included, gets ParamSlider. The OarsmanMode editor is built from the parameter's
 * parent game instead of the parameter. Every editor leaves with the parameter in its Tag, which
 * is how the details find which parameter to commit.
 */
using System.Windows;
using GARMEREL;

namespace RM
{
    /// <summary>The editors of the game parameters, by the renderType of the parameter XML.</summary>
    public enum ParamRenderType
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so Slider is 0 and ComboBox is
        /// 1. Inserting or reordering members changes which editor an existing renderType number
        /// selects.
        /// </summary>
        Slider,
        ComboBox,
        Checkbox,
        ChbSlider,
        ChbInfo,
        ChbTxt,
        Color,
        MotionMode,
        ChooseDevice,
        PlayingMode,
        SidePreference,
        OarsmanMode,
        Area,
        RangeAngle,
        SlideTrackOptions,
        TargetsSelectorHands,
        TargetsSelectorFoots,
        VerticalBalanceTarget,
        VerticalBoardBalanceTarget,
        WalkerMap,
        VMallShoppingList,
        BonesSelector
    }

    public static class ParamFactory
    {
        /// <summary>The editor of the parameter; its Tag holds the parameter, which the details commit.</summary>
        public static FrameworkElement Create(RM_GameParam param)
        {
            FrameworkElement editor;
            // Casting a number that names no member still succeeds and matches no case. For
            // example, a RenderType of 22 or -1 falls to the default slider.
            switch ((ParamRenderType)param.RenderType)
            {
                case ParamRenderType.ComboBox: editor = new ParamComboBox(param); break;
                case ParamRenderType.Checkbox: editor = new ParamCheckbox(param); break;
                case ParamRenderType.ChbSlider: editor = new ParamChbSlider(param); break;
                case ParamRenderType.ChbInfo: editor = new ParamChbInfo(param); break;
                case ParamRenderType.ChbTxt: editor = new ParamChbTxt(param); break;
                case ParamRenderType.Color: editor = new ParamColor(param); break;
                case ParamRenderType.BonesSelector: editor = new ParamBonesSelector(param); break;
                case ParamRenderType.MotionMode: editor = new ParamMotionMode(param); break;
                case ParamRenderType.ChooseDevice: editor = new ParamChooseDevice(param); break;
                case ParamRenderType.PlayingMode: editor = new ParamPlayingMode(param); break;
                case ParamRenderType.SidePreference: editor = new ParamSidePreference(param); break;
                // This editor gets the parent game, not the parameter, so the Tag set after the
                // switch is its only link to the parameter.
                case ParamRenderType.OarsmanMode: editor = new CtrlGameLevelOarsman(param.ParentGame); break;
                case ParamRenderType.Area: editor = new ParamArea(param); break;
                case ParamRenderType.RangeAngle: editor = new ParamRangeAngle(param); break;
                case ParamRenderType.SlideTrackOptions: editor = new ParamSlideTrackOptions(param); break;
                case ParamRenderType.TargetsSelectorHands: editor = new ParamTargetsSelectorHands(param); break;
                case ParamRenderType.TargetsSelectorFoots: editor = new ParamTargetsSelectorFoots(param); break;
                case ParamRenderType.VerticalBalanceTarget: editor = new ParamVerticalBalanceTarget(param); break;
                case ParamRenderType.VerticalBoardBalanceTarget: editor = new ParamVerticalBoardBalanceTarget(param); break;
                case ParamRenderType.WalkerMap: editor = new ParamWalkerMap(param); break;
                case ParamRenderType.VMallShoppingList: editor = new ParamVMallShoppingList(param); break;
                // Slider has no case of its own; it shares this branch with every unmatched value.
                default: editor = new ParamSlider(param); break;
            }
            // Set after the switch so that every branch, the default one included, carries its
            // parameter.
            editor.Tag = param;
            return editor;
        }
    }
}
