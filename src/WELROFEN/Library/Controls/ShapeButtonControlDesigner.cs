/*
 * Design-time support that hides the binding, validation, flat-style, border-style and auto-size
 * entries from the property grid of the control it is attached to.
 */
namespace WELROFEN.Library.Controls
{
    using System.Collections.Generic;
    using System.Drawing.Design;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    #region ShapeButtonControlDesigner

    internal class ShapeButtonControlDesigner : ControlDesigner
    {
        public ShapeButtonControlDesigner()
        {
        }

        /// <summary>
        /// Keys are dropped before the base call, and a key the control lacks leaves the dictionary
        /// unchanged.
        /// </summary>
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            properties.Remove("BindingContext");
            properties.Remove("CausesValidation");
            properties.Remove("DataBindings");
            properties.Remove("FlatAppearance");
            properties.Remove("FlatStyle");
            properties.Remove("BorderStyle");
            properties.Remove("AutoSize");
            base.PreFilterProperties(properties);
        }
    }
    #endregion //class ShapeButtonControlDesigner

}
