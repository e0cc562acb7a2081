// Stand-in for MvvmCross 3's data binding on Android: MvxBind in layouts, fluent binding sets, MvxListView with item templates, converters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Converters;
using Cirrious.CrossCore.Core;
using Cirrious.MvvmCross.Binding.Binders;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.ResourceHelpers;

namespace Cirrious.CrossCore.Converters
{
    public interface IMvxValueConverterRegistry
    {
        void AddOrOverwrite(string name, IMvxValueConverter converter);
        IMvxValueConverter Find(string name);
    }

    public class MvxValueConverterRegistry : IMvxValueConverterRegistry
    {
        readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public MvxValueConverterRegistry()
        {
            // A Visibility converter is already registered here when the registry is created.
            // MvvmCross's own registry starts empty and gets that converter from its Visibility
            // plugin.
            AddOrOverwrite("Visibility", new Cirrious.MvvmCross.Binding.MvxVisibilityValueConverter());
        }

        public void AddOrOverwrite(string name, IMvxValueConverter converter)
        {
            _converters[name] = converter;
        }

        public IMvxValueConverter Find(string name)
        {
            IMvxValueConverter converter;
            return _converters.TryGetValue(name, out converter) ? converter : null;
        }
    }
}

namespace Cirrious.MvvmCross.Binding
{
    /// <summary>True, non-null and non-zero values show the view; the rest hide it.</summary>
    public class MvxVisibilityValueConverter : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool visible = value is bool ? (bool)value : value is int ? (int)value > 0 : value is double ? (double)value > 0 : value != null;
            return visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>One target property of a view bound to a source path (or literal) of the data context, through an optional converter.</summary>
    public class MvxBinding
    {
        readonly object _target;
        readonly MvxBindingDescription _description;
        object _dataContext;
        ICommand _command;
        bool _updating;

        public MvxBinding(object target, MvxBindingDescription description)
        {
            _target = target;
            _description = description;
            var view = target as View;
            if (description.TargetName == "Click" && view != null)
                view.Click += (s, e) =>
                {
                    if (_command != null && _command.CanExecute(null))
                        _command.Execute(null);
                };
            var edit = target as EditText;
            if (description.TargetName == "Text" && edit != null)
                edit.TextChanged += (s, e) => WriteBack(edit.Text);
        }

        public void SetDataContext(object dataContext)
        {
            var old = _dataContext as INotifyPropertyChanged;
            if (old != null)
                old.PropertyChanged -= OnSourceChanged;
            _dataContext = dataContext;
            var source = dataContext as INotifyPropertyChanged;
            if (source != null)
                source.PropertyChanged += OnSourceChanged;
            Update();
        }

        /// <summary>
        /// Only a change of the first name in the source path, or a change of every property,
        /// refreshes this binding. MvvmCross listens to each object along a dotted path and follows
        /// it again when an inner object changes, so a change of Person.Name on the Person object
        /// alone is missed here but not in MvvmCross.
        /// </summary>
        void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            var path = _description.SourcePath;
            if (string.IsNullOrEmpty(e.PropertyName) || (path != null && path.Split('.')[0] == e.PropertyName))
                Update();
        }

        /// <summary>The most derived public property of that name, so a property hidden with 'new' is not ambiguous.</summary>
        static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                    return property;
            }
            return null;
        }

        static bool TryEvaluate(object root, string path, out object value)
        {
            value = root;
            if (path == "." || path == "")
                return root != null;
            foreach (var name in path.Split('.'))
            {
                var property = value == null ? null : FindProperty(value.GetType(), name);
                if (property == null)
                    return false;
                value = property.GetValue(value);
            }
            return true;
        }

        void Update()
        {
            object value = _description.SourceLiteral;
            if (_description.SourcePath != null && !TryEvaluate(_dataContext, _description.SourcePath, out value))
                return;
            if (_description.ConverterName != null)
            {
                var converter = Mvx.Resolve<IMvxValueConverterRegistry>().Find(_description.ConverterName);
                object parameter = _description.ParameterLiteral;
                if (_description.ParameterPath != null)
                    TryEvaluate(_dataContext, _description.ParameterPath, out parameter);
                value = converter.Convert(value, typeof(object), parameter, CultureInfo.CurrentUICulture);
            }
            _updating = true;
            try { Apply(value); }
            finally { _updating = false; }
        }

        void Apply(object value)
        {
            var list = _target as Cirrious.MvvmCross.Binding.Droid.Views.MvxListView;
            switch (_description.TargetName)
            {
                case "Click":
                    _command = value as ICommand;
                    return;
                case "ItemClick":
                    if (list != null) { list.ItemClick = value as ICommand; return; }
                    break;
                case "ItemsSource":
                    if (list != null) { list.ItemsSource = value as IEnumerable; return; }
                    break;
                case "Text":
                    var text = _target as TextView;
                    if (text != null)
                    {
                        var shown = value == null ? "" : System.Convert.ToString(value, CultureInfo.CurrentCulture);
                        if (text.Text != shown)
                            text.Text = shown;
                        return;
                    }
                    break;
                case "Visibility":
                    var view = _target as View;
                    if (view != null) { view.Visibility = value is ViewStates ? (ViewStates)value : (value is bool && (bool)value ? ViewStates.Visible : ViewStates.Gone); return; }
                    break;
            }
            var property = FindProperty(_target.GetType(), _description.TargetName);
            if (property != null && property.CanWrite)
                property.SetValue(_target, value == null || property.PropertyType.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, property.PropertyType, CultureInfo.CurrentCulture));
        }

        /// <summary>A text typed into an EditText goes back to a settable source property.</summary>
        void WriteBack(string text)
        {
            var path = _description.SourcePath;
            // Only an EditText's Text flows back to the view model here, and only when there is no
            // converter. MvvmCross also writes back from other two-way targets such as a checked
            // state, and it passes the value through the converter's ConvertBack.
            if (_updating || path == null || path == "." || _description.ConverterName != null)
                return;
            object owner = _dataContext;
            var names = path.Split('.');
            if (names.Length > 1 && !TryEvaluate(_dataContext, string.Join(".", names.Take(names.Length - 1)), out owner))
                return;
            var property = owner == null ? null : FindProperty(owner.GetType(), names.Last());
            if (property == null || !property.CanWrite)
                return;
            try { property.SetValue(owner, property.PropertyType == typeof(string) ? text : System.Convert.ChangeType(text, property.PropertyType, CultureInfo.CurrentCulture)); }
            catch (FormatException) { }
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Binders
{
    public class MvxBindingDescription
    {
        public string TargetName;
        public string SourcePath;
        public object SourceLiteral;
        public string ConverterName;
        public string ParameterPath;
        public object ParameterLiteral;
    }

    /// <summary>Reads "Target Source", "Target Converter(Source, 'parameter')", several separated by ';'; a quoted source or parameter is a literal, '.' is the data context.</summary>
    public static class MvxBindingDescriptionParser
    {
        static readonly Regex Converter = new Regex(@"^(\w+)\s*\((.*)\)$");

        static IEnumerable<string> SplitOutsideQuotes(string text, char separator)
        {
            int start = 0, depth = 0;
            bool quoted = false;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || (text[i] == separator && !quoted && depth == 0))
                {
                    var part = text.Substring(start, i - start).Trim();
                    if (part.Length > 0)
                        yield return part;
                    start = i + 1;
                }
                else if (text[i] == '\'') quoted = !quoted;
                else if (text[i] == '(' && !quoted) depth++;
                else if (text[i] == ')' && !quoted) depth--;
            }
        }

        static void Argument(string text, out string path, out object literal)
        {
            path = null;
            literal = null;
            if (text.StartsWith("'") && text.EndsWith("'"))
                literal = text.Substring(1, text.Length - 2);
            else
                path = text;
        }

        /// <summary>
        /// Only the forms given in the summary are read. MvvmCross's parser also reads binding
        /// modes, fallback values, converters nested inside converters and other keywords. Here a
        /// converter's second argument is always taken as its parameter, and anything else, such as
        /// a nested converter call, is taken as a plain source path.
        /// </summary>
        public static IEnumerable<MvxBindingDescription> Parse(string text)
        {
            foreach (var part in SplitOutsideQuotes(text, ';'))
            {
                var space = part.IndexOf(' ');
                var description = new MvxBindingDescription { TargetName = space < 0 ? part : part.Substring(0, space) };
                var source = space < 0 ? "." : part.Substring(space + 1).Trim();
                var match = Converter.Match(source);
                if (match.Success)
                {
                    description.ConverterName = match.Groups[1].Value;
                    var args = SplitOutsideQuotes(match.Groups[2].Value, ',').ToList();
                    source = args.Count > 0 ? args[0] : ".";
                    if (args.Count > 1)
                        Argument(args[1], out description.ParameterPath, out description.ParameterLiteral);
                }
                Argument(source, out description.SourcePath, out description.SourceLiteral);
                yield return description;
            }
        }
    }
}

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
        void AddBinding(object target, MvxBindingDescription description);
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxBindingContext : IMvxBindingContext
    {
        readonly List<MvxBinding> _bindings = new List<MvxBinding>();
        object _dataContext;

        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                _dataContext = value;
                foreach (var binding in _bindings.ToList())
                    binding.SetDataContext(value);
            }
        }

        public void AddBinding(object target, MvxBindingDescription description)
        {
            var binding = new MvxBinding(target, description);
            _bindings.Add(binding);
            binding.SetDataContext(_dataContext);
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource>
    {
        readonly IMvxBindingContextOwner _owner;
        internal readonly TTarget Target;
        /// <summary>
        /// Without For, every target binds its Text here, whatever kind of view it is. MvvmCross
        /// instead looks up a default target property for the view's type.
        /// </summary>
        internal readonly MvxBindingDescription Description = new MvxBindingDescription { TargetName = "Text", SourcePath = "." };

        public MvxFluentBindingDescription(IMvxBindingContextOwner owner, TTarget target)
        {
            _owner = owner;
            Target = target;
        }

        static string PathOf(LambdaExpression expression)
        {
            var names = new List<string>();
            var body = expression.Body is UnaryExpression ? ((UnaryExpression)expression.Body).Operand : expression.Body;
            for (var member = body as MemberExpression; member != null; member = member.Expression as MemberExpression)
                names.Insert(0, member.Member.Name);
            return string.Join(".", names);
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
        {
            Description.TargetName = PathOf(targetProperty);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            Description.SourcePath = PathOf(sourceProperty);
            return this;
        }

        public void Apply()
        {
            _owner.BindingContext.AddBinding(Target, Description);
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : class, IMvxBindingContextOwner
    {
        readonly TOwner _owner;
        readonly List<Action> _descriptions = new List<Action>();

        public MvxFluentBindingDescriptionSet(TOwner owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target)
        {
            var description = new MvxFluentBindingDescription<TTarget, TSource>(_owner, target);
            _descriptions.Add(description.Apply);
            return description;
        }

        public void Apply()
        {
            foreach (var apply in _descriptions)
                apply();
        }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner) where TOwner : class, IMvxBindingContextOwner
        {
            return new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
    /// <summary>Inflates a layout so that each MvxBind attribute in it becomes a binding of this context.</summary>
    public class MvxAndroidBindingContext : MvxBindingContext
    {
        [ThreadStatic] static Stack<MvxAndroidBindingContext> _inflating;
        readonly Context _context;

        public MvxAndroidBindingContext(Context context)
        {
            _context = context;
        }

        internal static MvxAndroidBindingContext Current { get { return _inflating == null || _inflating.Count == 0 ? null : _inflating.Peek(); } }

        public View BindingInflate(int resourceId, ViewGroup viewGroup)
        {
            if (_inflating == null)
                _inflating = new Stack<MvxAndroidBindingContext>();
            _inflating.Push(this);
            try
            {
                var inflater = LayoutInflater.From(_context);
                inflater.Factory = Cirrious.MvvmCross.Binding.Droid.Binders.MvxBindingLayoutInflaterFactory.Instance;
                return inflater.Inflate(resourceId, viewGroup, viewGroup != null);
            }
            finally
            {
                _inflating.Pop();
            }
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.Binders
{
    /// <summary>Creates each view of a layout and hands its MvxBind attribute to the binding context that is inflating.</summary>
    public class MvxBindingLayoutInflaterFactory : Java.Lang.Object, LayoutInflater.IFactory
    {
        public static readonly MvxBindingLayoutInflaterFactory Instance = new MvxBindingLayoutInflaterFactory();

        public View OnCreateView(string name, Context context, IAttributeSet attrs)
        {
            var bindingContext = MvxAndroidBindingContext.Current;
            if (bindingContext == null)
                return null;
            var view = LayoutInflater.From(context).CreateView(name, null, attrs);
            var bind = attrs.GetAttributeValue("MvxBind");
            if (bind != null)
                foreach (var description in MvxBindingDescriptionParser.Parse(bind))
                    bindingContext.AddBinding(view, description);
            return view;
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.ResourceHelpers
{
    public interface IMvxAndroidBindingResource
    {
        int[] ListViewStylableGroupId { get; }
        int ListViewItemTemplateId { get; }
    }

    /// <summary>The binding attributes' ids, read from the app's Resource class.</summary>
    public class MvxAndroidBindingResource : MvxSingleton<IMvxAndroidBindingResource>, IMvxAndroidBindingResource
    {
        public MvxAndroidBindingResource(IEnumerable<Assembly> assemblies)
        {
            var styleable = assemblies.SelectMany(a => a.GetTypes()).Where(t => t.Name == "Styleable" && t.DeclaringType != null && t.DeclaringType.Name == "Resource")
                .First(t => t.GetField("MvxListView") != null);
            ListViewStylableGroupId = (int[])styleable.GetField("MvxListView").GetValue(null);
            ListViewItemTemplateId = (int)styleable.GetField("MvxListView_MvxItemTemplate").GetValue(null);
        }

        public int[] ListViewStylableGroupId { get; private set; }
        public int ListViewItemTemplateId { get; private set; }
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.Views
{
    public static class MvxAttributeHelpers
    {
        public static int ReadAttributeValue(Context context, IAttributeSet attrs, int[] groupId, int requiredAttributeId)
        {
            var typedArray = context.ObtainStyledAttributes(attrs, groupId);
            try { return typedArray.GetResourceId(requiredAttributeId, 0); }
            finally { typedArray.Recycle(); }
        }
    }

    public interface IMvxAdapter : IListAdapter
    {
        int ItemTemplateId { get; set; }
        IEnumerable ItemsSource { get; set; }
        object GetRawItem(int position);
    }

    /// <summary>A list row: its template inflated once, bound to the row's item.</summary>
    public class MvxListItemView : FrameLayout, IMvxBindingContextOwner
    {
        public MvxListItemView(Context context, int templateId) : base(context)
        {
            TemplateId = templateId;
            BindingContext = new MvxAndroidBindingContext(context);
            ((MvxAndroidBindingContext)BindingContext).BindingInflate(templateId, this);
        }

        public int TemplateId { get; private set; }
        public IMvxBindingContext BindingContext { get; set; }
    }

    public class MvxAdapter : BaseAdapter, IMvxAdapter
    {
        IEnumerable _itemsSource;

        public MvxAdapter(Context context)
        {
            Context = context;
        }

        protected Context Context { get; private set; }
        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                var old = _itemsSource as INotifyCollectionChanged;
                if (old != null)
                    old.CollectionChanged -= OnCollectionChanged;
                _itemsSource = value;
                var changing = value as INotifyCollectionChanged;
                if (changing != null)
                    changing.CollectionChanged += OnCollectionChanged;
                NotifyDataSetChanged();
            }
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(NotifyDataSetChanged);
        }

        public override int Count { get { return _itemsSource == null ? 0 : _itemsSource.Cast<object>().Count(); } }
        public object GetRawItem(int position) { return _itemsSource.Cast<object>().ElementAt(position); }
        public override Java.Lang.Object GetItem(int position) { return null; }
        public override long GetItemId(int position) { return position; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GetBindableView(convertView, GetRawItem(position));
        }

        protected virtual View GetBindableView(View convertView, object dataContext)
        {
            return GetBindableView(convertView, dataContext, ItemTemplateId);
        }

        protected virtual View GetBindableView(View convertView, object dataContext, int templateId)
        {
            var itemView = convertView as MvxListItemView;
            if (itemView == null || itemView.TemplateId != templateId)
                itemView = new MvxListItemView(Context, templateId);
            itemView.BindingContext.DataContext = dataContext;
            return itemView;
        }
    }

    public class MvxListView : ListView
    {
        public MvxListView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context))
        {
        }

        public MvxListView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
        {
            var resource = MvxSingleton<IMvxAndroidBindingResource>.Instance;
            adapter.ItemTemplateId = MvxAttributeHelpers.ReadAttributeValue(context, attrs, resource.ListViewStylableGroupId, resource.ListViewItemTemplateId);
            Adapter = adapter;
            base.ItemClick += (s, e) => ExecuteCommandOnItem(ItemClick, e.Position);
        }

        public new IMvxAdapter Adapter
        {
            get { return base.Adapter as IMvxAdapter; }
            set { base.Adapter = value; }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter.ItemsSource; }
            set { Adapter.ItemsSource = value; }
        }

        public new ICommand ItemClick { get; set; }

        protected virtual void ExecuteCommandOnItem(ICommand command, int position)
        {
            if (command == null)
                return;
            var item = Adapter.GetRawItem(position);
            if (command.CanExecute(item))
                command.Execute(item);
        }
    }
}
