// Stand-in: Syncfusion.Windows.Shared (chromeless window, title-bar button, percent box, visual tree helper):
// plain WPF controls with the members the desktop calls.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Syncfusion.Windows.Shared
{
    public class ChromelessWindow : Window
    {
    }

    public class WindowTitleBarButton : Button
    {
    }

    public class PercentTextBox : TextBox
    {
        public static readonly DependencyProperty PercentValueProperty = DependencyProperty.Register(nameof(PercentValue), typeof(double?), typeof(PercentTextBox), new PropertyMetadata(null));

        /// <summary>
        /// PercentValue is not tied to Text in this stub; the library's box shows the value as its
        /// text and updates it from what is typed.
        /// </summary>
        public double? PercentValue
        {
            get => (double?)GetValue(PercentValueProperty);
            set => SetValue(PercentValueProperty, value);
        }
    }

    public static class VisualUtils
    {
        /// <summary>Primer descendiente visual del tipo indicado, o null.</summary>
        public static Visual FindDescendant(Visual elemento, Type tipo)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(elemento); i++)
            {
                if (VisualTreeHelper.GetChild(elemento, i) is Visual hijo)
                {
                    if (tipo.IsInstanceOfType(hijo))
                    {
                        return hijo;
                    }
                    Visual encontrado = FindDescendant(hijo, tipo);
                    if (encontrado != null)
                    {
                        return encontrado;
                    }
                }
            }
            return null;
        }
    }
}
