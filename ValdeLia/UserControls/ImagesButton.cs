/*
 * The tool's flat button. A button given no content shows its tooltip text, so every button of the
 * windows has a visible face without pictures.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ValdeLia.UserControls
{
    public class ImagesButton : Button
    {
        public ImagesButton()
        {
            MinWidth = 24;
            MinHeight = 24;
            Margin = new Thickness(2);
            Padding = new Thickness(8, 2, 8, 2);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            if (Content == null && ToolTip is string)
            {
                Content = ToolTip;
            }
        }
    }
}
