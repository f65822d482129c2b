using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace JalmeRix.Controls
{
    /// <summary>
    /// Shared helpers for the config item controls, which forward their event handlers here.
    /// </summary>
    public static class ConfigItem_Base
    {
        /// <summary>
        /// Make the action's associated ToolTip visible to the user.
        /// </summary>
        /// <param name="actionImage">Action image associated with this Config Item.</param>
        public static void ShowToolTip(Image actionImage)
        {
            // Throws if the image's ToolTip is not a ToolTip object, such as a plain string set in
            // XAML.
            ToolTip toolTip = (ToolTip)actionImage.ToolTip;
            // Placing the tooltip on the image keeps it anchored there when opened from a click
            // rather than from hovering.
            toolTip.PlacementTarget = actionImage;
            toolTip.IsOpen = true;
        }

        /// <summary>
        /// Collapse the action's associated ToolTip.
        /// </summary>
        /// <param name="actionImage">Action image associated with this Config Item.</param>
        public static void HideToolTip(Image actionImage)
        {
            // Same cast rule as ShowToolTip: the ToolTip must be a ToolTip instance.
            ToolTip toolTip = (ToolTip)actionImage.ToolTip;
            toolTip.IsOpen = false;
        }

        /// <summary>
        /// Validate the user input against the corresponding ValidationRule for associated control.
        /// </summary>
        public static void ValidateInput(Visual myVisual, Visual inputToValidate, Type type, int validationIndex = 0)
        {
            // Walks up the visual tree from myVisual until an ancestor of exactly the given type
            // is found; a derived type does not match. Reaching the root or a null start does
            // nothing.
            if (myVisual != null)
            {
                // The starting visual is never tested itself, only its ancestors.
                var parent = (Visual)VisualTreeHelper.GetParent(myVisual);

                // Check that the parent exists
                if (parent != null)
                {
                    // Check if the parent is the correct type
                    if (parent.GetType().Equals(type))
                    {

                        // Gather all of the ValidationRules if there are any
                        LocalValueEnumerator localValues = parent.GetLocalValueEnumerator();
                        // Every data-bound local property of the matched ancestor is inspected, so
                        // a rule at validationIndex on any of its bindings may apply.
                        while (localValues.MoveNext())
                        {
                            LocalValueEntry vv = localValues.Current;
                            if (BindingOperations.IsDataBound(parent, vv.Property))
                            {
                                Binding b = BindingOperations.GetBinding(parent, vv.Property);
                                // Only the rule at validationIndex is run; an index beyond a
                                // binding's rule count runs nothing for that binding.
                                for (int i = 0; i < b.ValidationRules.Count; i++)
                                {
                                    // Check if validationRule is correct for the index
                                    if (i.Equals(validationIndex))
                                    {
                                        ValidationRule rule = b.ValidationRules[i];
                                        // Validates the ancestor's current property value, not the
                                        // text in inputToValidate; the culture passed is null.
                                        ValidationResult result = rule.Validate(parent.GetValue(vv.Property), null);
                                        if (!result.IsValid)
                                        {
                                            // Only the first failing rule is reported, because the
                                            // method returns right after marking it.
                                            BindingExpression be = BindingOperations.GetBindingExpression(parent, vv.Property);
                                            // The error is shown on inputToValidate's Text
                                            // binding, so that TextBox must have a bound Text for
                                            // MarkInvalid to have a target.
                                            BindingExpressionBase bindingCheck = BindingOperations.GetBindingExpressionBase(
                                                inputToValidate, TextBox.TextProperty);
                                            Validation.MarkInvalid(bindingCheck, new ValidationError(rule, be, result.ErrorContent, null));
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else // If there was no match, step up a level and make another attempt
                        ConfigItem_Base.ValidateInput(parent, inputToValidate, type, validationIndex);
                }
            }
        }

        /// <summary>
        /// Toggle the Visibility property for an associated Grid between Collapsed and Show
        /// </summary>
        /// <param name="grid">Grid whose Visibility property will be toggled.</param>
        public static void ToggleGridVisibility(Grid grid)
        {
            // Check for the Grid Visibility Property, then toggle between options
            if (grid.Visibility == Visibility.Collapsed)
                ConfigItem_Base.Grid_Show(grid);
            else if (grid.Visibility == Visibility.Visible)
                ConfigItem_Base.Grid_Collapse(grid);
        }

        /// <summary>
        /// Set the Grid Visibility property to Show.
        /// </summary>
        /// <param name="grid">Grid whose Visibility property will be set.</param>
        public static void Grid_Show(Grid grid)
        {
            // Visibility.Hidden is not handled by ToggleGridVisibility, so a grid set to Hidden
            // elsewhere will not toggle.
            grid.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Set the Grid Visibility property to Collapsed.
        /// </summary>
        /// <param name="grid">Grid whose Visibility property will be set.</param>
        public static void Grid_Collapse(Grid grid)
        {
            grid.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Clear the text box of its input value.
        /// </summary>
        /// <param name="sender">Action source object.</param>
        public static void ClearTextBox(object sender)
        {
            // Senders that are not TextBoxes are ignored silently.
            if (sender is TextBox)
            {
                TextBox textbox = (TextBox)sender;
                // Assigning Text pushes the empty value through any two-way binding on it.
                textbox.Text = "";
            }
        }
    }
}
