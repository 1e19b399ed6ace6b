// Stand-in: Syncfusion.Windows.Tools.Controls ribbon (window, ribbon, tabs, quick access bar, backstage and its
// buttons, ribbon buttons, boxes and bar): plain WPF controls with the members the desktop calls and sets.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public enum SizeForm
    {
        Large,
        Small,
        ExtraSmall
    }

    public class RibbonWindow : Window
    {
    }

    public class Ribbon : ItemsControl
    {
        public QuickAccessToolBar QuickAccessToolBar { get; set; }

        public Backstage BackStage { get; set; }

        public event CancelEventHandler BackStageOpening;

        public void ShowBackStage()
        {
            CancelEventArgs argumentos = new CancelEventArgs();
            BackStageOpening?.Invoke(this, argumentos);
            if (!argumentos.Cancel && BackStage != null)
            {
                BackStage.Visibility = Visibility.Visible;
            }
        }

        public void HideBackStage()
        {
            if (BackStage != null)
            {
                BackStage.Visibility = Visibility.Collapsed;
            }
        }
    }

    public class RibbonTab : ItemsControl
    {
        /// <summary>
        /// Setting IsChecked only stores the value here; in the library a checked tab becomes the
        /// ribbon's selected tab.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(nameof(IsChecked), typeof(bool), typeof(RibbonTab), new PropertyMetadata(false));

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }
    }

    public class QuickAccessToolBar : ItemsControl
    {
    }

    public class Backstage : ItemsControl
    {
    }

    public class BackstageTabItem : ContentControl
    {
    }

    public class BackStageCommandButton : Button
    {
    }

    public class RibbonBar : ItemsControl
    {
    }

    public class RibbonButton : Button
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(nameof(Label), typeof(string), typeof(RibbonButton), new PropertyMetadata(null));

        public static readonly DependencyProperty SizeFormProperty = DependencyProperty.Register(nameof(SizeForm), typeof(SizeForm), typeof(RibbonButton), new PropertyMetadata(SizeForm.Large));

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public SizeForm SizeForm
        {
            get => (SizeForm)GetValue(SizeFormProperty);
            set => SetValue(SizeFormProperty, value);
        }
    }

    public class RibbonItemsControl : ItemsControl
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(nameof(Label), typeof(string), typeof(RibbonItemsControl), new PropertyMetadata(null));

        public static readonly DependencyProperty SizeFormProperty = DependencyProperty.Register(nameof(SizeForm), typeof(SizeForm), typeof(RibbonItemsControl), new PropertyMetadata(SizeForm.Large));

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public SizeForm SizeForm
        {
            get => (SizeForm)GetValue(SizeFormProperty);
            set => SetValue(SizeFormProperty, value);
        }
    }

    public class DropDownButton : RibbonItemsControl
    {
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(nameof(IsDropDownOpen), typeof(bool), typeof(DropDownButton), new PropertyMetadata(false, (elemento, argumentos) => ((DropDownButton)elemento).IsDropDownOpenChanged?.Invoke(elemento, argumentos)));

        public bool IsDropDownOpen
        {
            get => (bool)GetValue(IsDropDownOpenProperty);
            set => SetValue(IsDropDownOpenProperty, value);
        }

        public event DependencyPropertyChangedEventHandler IsDropDownOpenChanged;
    }

    public class ButtonAdv : Button
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(nameof(Label), typeof(string), typeof(ButtonAdv), new PropertyMetadata(null));

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }
    }

    public class RibbonRadioButton : RadioButton
    {
    }

    public class RibbonComboBox : ComboBox
    {
    }

    public class RibbonTextBox : TextBox
    {
    }
}
