// Stand-in for DevExpress WPF (not served here): only the members this client calls.
// Mvvm, Mvvm.UI(.Interactivity), Data and Utils parts.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/mvvm", "DevExpress.Mvvm.UI")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/mvvm", "DevExpress.Mvvm.UI.Interactivity")]

namespace DevExpress.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        readonly Dictionary<string, object> _values = new();
        public event PropertyChangedEventHandler PropertyChanged;
        protected T GetValue<T>([CallerMemberName] string propertyName = null) => _values.TryGetValue(propertyName, out var v) ? (T)v : default;
        protected bool SetValue<T>(T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(GetValue<T>(propertyName), value)) return false;
            _values[propertyName] = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    // Validates a property by its DataAnnotations attributes.
    public static class IDataErrorInfoHelper
    {
        static string Errors(object owner, PropertyInfo p)
        {
            if (!p.IsDefined(typeof(ValidationAttribute), true)) return string.Empty;
            var results = new List<ValidationResult>();
            Validator.TryValidateProperty(p.GetValue(owner), new ValidationContext(owner) { MemberName = p.Name }, results);
            return string.Join(Environment.NewLine, results.Select(r => r.ErrorMessage));
        }
        public static string GetErrorText(object owner, string propertyName) => owner.GetType().GetProperties().Where(p => p.Name == propertyName).Select(p => Errors(owner, p)).FirstOrDefault() ?? string.Empty;
        public static bool HasErrors(IDataErrorInfo owner) => owner.GetType().GetProperties().Any(p => Errors(owner, p).Length > 0);
    }

    public class UICommand
    {
        public object Caption { get; set; }
        public ImageSource Glyph { get; set; }
        public bool IsDefault { get; set; }
    }
}

namespace DevExpress.Mvvm.UI
{
    public class BooleanToVisibilityConverter : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is true ? Visibility.Visible : Visibility.Collapsed;
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value is Visibility.Visible;
    }
}

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class Behavior : Freezable
    {
        public DependencyObject AssociatedObject { get; private set; }
        protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
        public void Attach(DependencyObject obj) { AssociatedObject = obj; OnAttached(); }
        public void Detach() { OnDetaching(); AssociatedObject = null; }
        protected virtual void OnAttached() { }
        protected virtual void OnDetaching() { }
    }

    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        public new T AssociatedObject => (T)base.AssociatedObject;
    }

    public class BehaviorCollection(DependencyObject owner) : ObservableCollection<Behavior>
    {
        protected override void InsertItem(int index, Behavior item) { base.InsertItem(index, item); item.Attach(owner); }
        protected override void RemoveItem(int index) { this[index].Detach(); base.RemoveItem(index); }
    }

    public static class Interaction
    {
        public static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction));
        public static BehaviorCollection GetBehaviors(DependencyObject d)
        {
            if (d.GetValue(BehaviorsProperty) is not BehaviorCollection c) d.SetValue(BehaviorsProperty, c = new BehaviorCollection(d));
            return c;
        }
    }
}

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator;
    public enum FilterCondition { Default, StartsWith }
}

namespace DevExpress.Data.Helpers
{
    public static class CastHelper
    {
        // Casts the items to the given element type (an IEnumerable<elementType> at run time).
        public static System.Collections.IEnumerable ApplyCast<T>(this IEnumerable<T> source, Type elementType) =>
            (System.Collections.IEnumerable)typeof(Enumerable).GetMethod(nameof(Enumerable.Cast)).MakeGenericMethod(elementType).Invoke(null, [source]);
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        public static int IndexOf<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            var i = 0;
            foreach (var item in source) { if (predicate(item)) return i; i++; }
            return -1;
        }
    }
}
