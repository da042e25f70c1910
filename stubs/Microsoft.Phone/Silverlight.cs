// Stand-in for the phone's Silverlight runtime: only the types and members that the app's code calls
// and its XAML sets, with Application.LoadComponent reading a page's XAML from the app's assembly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public Dictionary<object, object> Resources { get; } = new();
        public List<object> ApplicationLifetimeObjects { get; } = new();
        public FrameworkElement RootVisual { get; set; }
        public SilverlightHost Host { get; } = new();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Builds the element tree of the XAML at "/Assembly;component/Path" onto the component.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Xaml.Load(component, Assembly.Load(parts[0]), parts[1]);
        }

        /// <summary>
        /// Returns whether a handler marked the exception handled; if not, the app ends.
        /// </summary>
        internal bool OnUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class FrameworkElement
    {
        internal readonly Dictionary<string, object> names = new();

        public string Name { get; set; }
        /// <summary>
        /// Width and Height start at 0 in this stub; in Silverlight they default to NaN, which
        /// means automatic size.
        /// </summary>
        public double Width { get; set; }
        public double Height { get; set; }
        public XmlLanguage Language { get; set; }
        public Visibility Visibility { get; set; }
        public Dispatcher Dispatcher { get; } = new();
        public event EventHandler<RoutedEventArgs> Loaded;

        /// <summary>
        /// In this stub only the element whose XAML was loaded holds names, so FindName on any
        /// other element gives null; Silverlight searches the namescope the element belongs to.
        /// </summary>
        public object FindName(string name) => names.GetValueOrDefault(name);

        internal void OnLoaded() => Loaded?.Invoke(this, new RoutedEventArgs());

        /// <summary>
        /// The element and all below it, in tree order; with visibleOnly, collapsed parts are left out.
        /// </summary>
        internal static IEnumerable<FrameworkElement> Tree(object element, bool visibleOnly)
        {
            if (element is not FrameworkElement e || (visibleOnly && e.Visibility != Visibility.Visible))
                return [];
            IEnumerable<object> children = e switch
            {
                Panel p => p.Children,
                Border b => [b.Child],
                ContentControl c => [c.Content],
                _ => []
            };
            return children.SelectMany(c => Tree(c, visibleOnly)).Prepend(e);
        }
    }

    public enum MessageBoxButton
    {
        OK
    }

    /// <summary>
    /// Show returns nothing in this stub; Silverlight's MessageBox.Show returns a MessageBoxResult.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// The phone shows the box and the user taps OK.
        /// </summary>
        public static void Show(string messageBoxText, string caption, MessageBoxButton button) =>
            Console.WriteLine($"[{caption}] {messageBoxText} [{button}]");
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// The phone's UI thread is the only one here, so the action runs at once.
        /// </summary>
        public void BeginInvoke(Action action) => action();
    }
}

namespace System.Windows.Markup
{
    public class XmlLanguage
    {
        /// <summary>
        /// The tag is ignored in this stub and an empty object is returned; in Silverlight the
        /// returned XmlLanguage carries the tag as IetfLanguageTag.
        /// </summary>
        public static XmlLanguage GetLanguage(string ietfLanguageTag) => new();
    }

    /// <summary>
    /// Reads XAML: elements by their XML namespace, x:Name, x:Key, attributes for the properties
    /// and events the type has (the rest is presentation and skipped), one-time bindings to
    /// application resources, and property elements.
    /// </summary>
    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly string[] contentProperties = ["Children", "Child", "Content", "Buttons"];
        static readonly string[] defaultNamespaces = ["System.Windows.", "System.Windows.Controls.", "System.Windows.Shapes."];

        internal static void Load(object component, Assembly package, string path) =>
            Fill(component, XDocument.Load(package.GetManifestResourceStream(path)).Root, component, package);

        /// <summary>
        /// Sets the element's attributes and children on target; returns its x:Key.
        /// </summary>
        static string Fill(object target, XElement element, object component, Assembly package)
        {
            string key = null;
            var type = target.GetType();
            foreach (var attribute in element.Attributes())
            {
                var name = attribute.Name.LocalName;
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)component).names[attribute.Value] = target;
                    ((FrameworkElement)target).Name = attribute.Value;
                }
                else if (attribute.Name == X + "Key")
                    key = attribute.Value;
                else if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace != XNamespace.None || name.Contains('.'))
                    continue;
                else if (type.GetEvent(name) is { } handler)
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                else if (type.GetProperty(name) is { CanWrite: true } property)
                    property.SetValue(target, Value(attribute.Value, property.PropertyType));
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                var property = dot < 0
                    ? contentProperties.Select(n => type.GetProperty(n)).FirstOrDefault(p => p != null)
                    : type.GetProperty(child.Name.LocalName[(dot + 1)..]);
                if (property == null)
                    continue;
                IEnumerable<XElement> items = dot < 0 ? [child] : child.Elements();
                foreach (var item in items)
                {
                    var value = Activator.CreateInstance(TypeOf(item.Name, package));
                    var itemKey = Fill(value, item, component, package);
                    switch (property.GetValue(target))
                    {
                        case IDictionary dictionary: dictionary[itemKey] = value; break;
                        case IList list: list.Add(value); break;
                        default: property.SetValue(target, value); break;
                    }
                }
            }
            return key;
        }

        static object Value(string text, Type type)
        {
            var binding = Regex.Match(text, @"^\{Binding Path=([\w.]+), Source=\{StaticResource (\w+)\}\}$");
            if (!binding.Success)
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            var value = Application.Current.Resources[binding.Groups[2].Value];
            foreach (var name in binding.Groups[1].Value.Split('.'))
                value = value.GetType().GetProperty(name).GetValue(value);
            return value;
        }

        /// <summary>
        /// The presentation namespace names this runtime's types; clr-namespace:NS;assembly=A
        /// names NS in A, or in the app's assembly when A is left out.
        /// </summary>
        static Type TypeOf(XName name, Assembly package)
        {
            var ns = name.NamespaceName;
            if (!ns.StartsWith("clr-namespace:"))
                return defaultNamespaces.Select(n => typeof(Xaml).Assembly.GetType(n + name.LocalName)).First(t => t != null);
            var parts = ns["clr-namespace:".Length..].Split(";assembly=");
            return (parts.Length > 1 ? Assembly.Load(parts[1]) : package).GetType(parts[0] + "." + name.LocalName, true);
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A page's way to its frame.
    /// </summary>
    public class NavigationService
    {
        readonly Frame frame;

        internal NavigationService(Frame frame)
        {
            this.frame = frame;
        }

        public bool CanGoBack => frame.CanGoBack;

        public bool Navigate(Uri source) => frame.Navigate(source);

        public void GoBack() => frame.GoBack();
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Panel : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Border : FrameworkElement
    {
        public FrameworkElement Child { get; set; }
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class TextBlock : FrameworkElement
    {
        /// <summary>
        /// Text starts as null in this stub; Silverlight's TextBlock.Text defaults to an empty
        /// string.
        /// </summary>
        public string Text { get; set; }
    }

    public class TextChangedEventArgs : RoutedEventArgs
    {
    }

    public class TextBox : FrameworkElement
    {
        string text = string.Empty;

        public int MaxLength { get; set; }
        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get => text;
            set
            {
                if (value == text)
                    return;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        /// <summary>
        /// The user's typing: it stops at MaxLength.
        /// </summary>
        internal void Type(string typed) => Text = MaxLength > 0 && typed.Length > MaxLength ? typed[..MaxLength] : typed;
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        internal void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class Page : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
    }

    /// <summary>
    /// Shows one page at a time and keeps the pages left behind for GoBack.
    /// </summary>
    public class Frame : ContentControl
    {
        readonly Stack<Page> backStack = new();

        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => backStack.Count > 0;

        /// <summary>
        /// Creates the page class that the x:Class of the XAML at source names, in the app's assembly.
        /// </summary>
        public bool Navigate(Uri source)
        {
            // Navigation finishes before this method returns, with Navigated and Loaded already
            // raised, whereas Silverlight's Frame navigates asynchronously and raises those events
            // later.
            var package = Application.Current.GetType().Assembly;
            var xaml = package.GetManifestResourceStream(source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            var className = XDocument.Load(xaml).Root.Attribute(Xaml.X + "Class").Value;
            var page = (Page)Activator.CreateInstance(package.GetType(className, true));
            if (Content is Page current)
                backStack.Push(current);
            Show(page);
            return true;
        }

        public void GoBack() => Show(backStack.Pop());

        void Show(Page page)
        {
            page.NavigationService = new NavigationService(this);
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
            foreach (var element in FrameworkElement.Tree(page, false))
                element.OnLoaded();
        }
    }
}
