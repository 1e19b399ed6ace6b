// Stand-in: Syncfusion.Windows.Tools.Controls.DockingManager and its states, events and float window. The
// stand-in lays nothing out: it keeps its children, their state, header and "no header" flag as attached
// properties, and raises DockStateChanged and ElementHidden when a child's state is set.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

namespace Syncfusion.Windows.Tools.Controls
{
    public enum DockState
    {
        Dock,
        Float,
        AutoHidden,
        Hidden,
        Document
    }

    public class DockStateEventArgs : EventArgs
    {
        public DockState NewState { get; set; }

        public DockState OldState { get; set; }
    }

    public delegate void ChangeStateEventHandler(FrameworkElement sender, DockStateEventArgs e);

    public delegate void ElementHiddenEventHandler(FrameworkElement sender);

    public class WindowResizingEventArgs : EventArgs
    {
        public DockState State { get; set; }

        public double DesiredWidth { get; set; }

        public double DesiredHeight { get; set; }
    }

    public delegate void WindowResizingEventHandler(object sender, WindowResizingEventArgs e);

    public class NativeFloatWindow : Window
    {
    }

    [ContentProperty(nameof(Children))]
    public class DockingManager : Control
    {
        public static readonly DependencyProperty StateProperty = DependencyProperty.RegisterAttached("State", typeof(DockState), typeof(DockingManager), new PropertyMetadata(DockState.Dock, AlCambiarEstado));

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.RegisterAttached("Header", typeof(object), typeof(DockingManager), new PropertyMetadata(null));

        public static readonly DependencyProperty NoHeaderProperty = DependencyProperty.RegisterAttached("NoHeader", typeof(bool), typeof(DockingManager), new PropertyMetadata(false));

        public List<UIElement> Children { get; } = new List<UIElement>();

        public event ChangeStateEventHandler DockStateChanged;

        public event ElementHiddenEventHandler ElementHidden;

        /// <summary>
        /// Nothing in this stub raises WindowResizing, whereas the library raises it while a docked
        /// or floating window is being resized.
        /// </summary>
        public event WindowResizingEventHandler WindowResizing;

        public static DockState GetState(DependencyObject elemento) => (DockState)elemento.GetValue(StateProperty);

        public static void SetState(DependencyObject elemento, DockState estado) => elemento.SetValue(StateProperty, estado);

        public static object GetHeader(DependencyObject elemento) => elemento.GetValue(HeaderProperty);

        /// <summary>El gestor cuyo hijo es el elemento, o null.</summary>
        public static DockingManager GetDockingManager(DependencyObject elemento) => LogicalTreeHelper.GetParent(elemento) as DockingManager;

        /// <summary>La disposición guardada no se aplica: el sustituto no coloca ventanas.</summary>
        public bool LoadDockState(XmlNode disposición) => false;

        protected override System.Collections.IEnumerator LogicalChildren => Children.GetEnumerator();

        protected override void OnInitialized(EventArgs argumentos)
        {
            base.OnInitialized(argumentos);
            foreach (UIElement hijo in Children)
            {
                AddLogicalChild(hijo);
            }
        }

        private static void AlCambiarEstado(DependencyObject elemento, DependencyPropertyChangedEventArgs argumentos)
        {
            if (elemento is FrameworkElement hijo && GetDockingManager(hijo) is DockingManager gestor)
            {
                gestor.DockStateChanged?.Invoke(hijo, new DockStateEventArgs { NewState = (DockState)argumentos.NewValue, OldState = (DockState)argumentos.OldValue });
                if ((DockState)argumentos.NewValue == DockState.Hidden)
                {
                    gestor.ElementHidden?.Invoke(hijo);
                }
            }
        }
    }
}
