// An example that plays the missing sampler and scale apps' part: their setup, navigation and main thread, and their screens as lines of text;
// and a caller of the two binding libraries.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Android.App;
using Android.Runtime;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using Com.Raltania.Android.Model;
using com.mivalin.android.core;
using Newtonsoft.Json;
using Org.Ralrorel.Moneytextview;
using Shared;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string app = args.FirstOrDefault(), server = null;
            for (int i = 1; i + 1 < args.Length; i++)
                if (args[i] == "--server") server = args[++i];
            if (app == "bindings" && args.Length == 3)
                return Bindings(args[1], args[2]);
            if (app != "sampler" && app != "scale")
            {
                Console.Error.WriteLine("usage: mono Example.exe sampler|scale [--server URL] | bindings AMOUNT CURRENCY");
                return 2;
            }
            // Each run is a fresh install: its preferences go to a new folder.
            var data = Path.Combine(Path.GetTempPath(), "example-" + Guid.NewGuid().ToString("N"));
            Phone.Boot(data);
            var setup = new ExampleSetup(server);
            setup.Initialize();
            Mvx.RegisterSingleton<IMvxAppStart>(app == "sampler" ? (IMvxAppStart)new CustomWeightAppStart() : new MvxAppStart<GarnonoSplashScreenViewModel>());
            setup.Views.Run(Console.In, Console.Out, () => Mvx.Resolve<IMvxAppStart>().Start());
            if (Directory.Exists(data))
                Directory.Delete(data, true);
            return 0;
        }

        /// <summary>As the payment screen's callers do: a sale request of the SDK's models and a money view with the amount, each read back.</summary>
        static int Bindings(string amount, string currency)
        {
            var sale = new GenerateSaleRequest { SalePrice = new Java.Lang.Long(amount), SaleCurrency = currency };
            var view = new MoneyTextView(Phone.Application);
            view.SetAmount(float.Parse(amount, CultureInfo.InvariantCulture));
            view.SetSymbol(currency);
            Console.WriteLine("GenerateSaleRequest: SalePrice=" + sale.SalePrice.LongValue() + " SaleCurrency=" + sale.SaleCurrency);
            Console.WriteLine("MoneyTextView: amount=" + Convert.ToString(JNIEnv.GetJavaField(view.Handle, "amount"), CultureInfo.InvariantCulture)
                + " symbol=" + JNIEnv.GetJavaField(view.Handle, "symbol"));
            return 0;
        }
    }

    /// <summary>What the apps' setup registers, as Setup.cs does; MvxSetup adds the messenger, the loader, ZebraApp and the views.</summary>
    public class ExampleSetup : MvxSetup
    {
        public ExampleSetup(string serverUrl)
        {
            MvxSimpleIoCContainer.Initialize();
            UserDialogs.Instance = new ConsoleUserDialogs();

            var errorObject = new ErrorApplicationObject();
            Mvx.RegisterSingleton<IErrorReporter>(errorObject);
            Mvx.RegisterSingleton<IErrorSource>(errorObject);
            new ErrorDisplayer();

            var popupObject = new PopupApplicationObject();
            Mvx.RegisterSingleton<ISmartPopup>(popupObject);
            Mvx.RegisterSingleton<IPopupSource>(popupObject);
            new SmartPopup(UserDialogs.Instance);

            Mvx.RegisterSingleton<ILanguageUtil>(new LanguageUtil(Phone.Application));
            AppManager.instance.settings.serverIP = serverUrl ?? Phone.Application.Resources.GetString(Resource.String.serverIp);
        }

        public ConsoleViews Views { get; private set; }

        protected override IMvxApplication CreateApp() => new ZebraApp();

        protected override void InitializeViews()
        {
            Views = new ConsoleViews();
            Mvx.RegisterSingleton<IMvxViewDispatcher>(Views);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(Views);
        }
    }

    /// <summary>
    /// Navigation and main thread: one loop thread, where an action asked for on it runs at once, as on the phone's
    /// main thread, and one from another thread is posted to it; a navigation is always posted, as an activity's
    /// start is, so a view model's Start ends before the next screen comes. The splash views' part: the
    /// sampler's is complete at once (nothing raises "IsSearching"); the scale's signs this device in.
    /// </summary>
    public class ConsoleViews : MvxSingleton<IMvxMainThreadDispatcher>, IMvxViewDispatcher
    {
        const string AppVersion = "1.0";
        public readonly List<IMvxViewModel> Shown = new List<IMvxViewModel>();
        readonly List<IMvxViewModel> stack = new List<IMvxViewModel>();
        readonly Loop loop = new Loop();
        int printed;
        string last;

        public IMvxViewModel Current => stack.LastOrDefault();

        public bool RequestMainThreadAction(Action action)
        {
            if (SynchronizationContext.Current != loop)
                return Post(action);
            action();
            return true;
        }

        public bool ShowViewModel(MvxViewModelRequest request) => Post(() =>
        {
            var viewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
            Shown.Add(viewModel);
            stack.Add(viewModel);
            if (viewModel is ExtendedSplashScreenViewModel)
                ((ExtendedSplashScreenViewModel)viewModel).SplashScreenComplete = true;
            var uuid = Guid.NewGuid().ToString();
            (viewModel as GarnonoSplashScreenViewModel)?.signIn(new AppUser { uuid = uuid, profile = new Profile { uuid = uuid, appVersion = AppVersion } });
        });

        public bool ChangePresentation(MvxPresentationHint hint)
        {
            var close = hint as MvxClosePresentationHint;
            return close != null && Post(() => stack.Remove(close.ViewModelToClose));
        }

        bool Post(Action action)
        {
            loop.Post(state => action(), null);
            return true;
        }

        /// <summary>
        /// Runs start, then each line on the current screen: a command (and its parameter), "set Property value", a
        /// method and its arguments (an object as JSON), or "back"; the dialogs read their answers from the input.
        /// </summary>
        public void Run(TextReader input, TextWriter output, Action start)
        {
            TextReader stdin = Console.In;
            TextWriter stdout = Console.Out;
            Console.SetIn(new Answers(input));
            Console.SetOut(output);
            try
            {
                RequestMainThreadAction(start);
                for (var line = ""; line != null; line = input.ReadLine()?.Trim())
                {
                    object result = null;
                    var words = line.Split(new[] { ' ' }, 2);
                    if (line.Length > 0 && !line.StartsWith("#"))
                    {
                        Console.WriteLine("> " + line);
                        RequestMainThreadAction(() => result = Execute(words[0], words.Length > 1 ? words[1].Trim() : null));
                    }
                    loop.WaitIdle();
                    (result as Task)?.ContinueWith(t => { }).Wait();
                    loop.WaitIdle();
                    Print();
                }
            }
            finally
            {
                Console.SetIn(stdin);
                Console.SetOut(stdout);
            }
        }

        object Execute(string name, string rest)
        {
            var viewModel = Current;
            if (name == "back")
                return stack.Count > 1 && stack.Remove(viewModel);
            var property = viewModel.GetType().GetProperty(name == "set" ? rest.Split(' ')[0] : name);
            if (name == "set")
                property.SetValue(viewModel, Value(rest.Substring(property.Name.Length).Trim(), property.PropertyType));
            else if (property != null && typeof(ICommand).IsAssignableFrom(property.PropertyType))
                ((ICommand)property.GetValue(viewModel)).Execute(rest);
            else
            {
                var args = rest == null ? new string[0] : rest.Split(' ');
                var method = viewModel.GetType().GetMethods().FirstOrDefault(m => m.Name == name
                    && (m.GetParameters().Length == args.Length || m.GetParameters().Length == 1 && rest != null))
                    ?? throw new MissingMemberException(viewModel.GetType().Name, name);
                var parameters = method.GetParameters();
                return method.Invoke(viewModel, parameters.Select((p, i) => Value(parameters.Length == 1 ? rest : args[i], p.ParameterType)).ToArray());
            }
            return null;
        }

        static object Value(string text, Type type) => type == typeof(string) ? text
            : type.IsPrimitive ? Convert.ChangeType(text, type, CultureInfo.InvariantCulture) : JsonConvert.DeserializeObject(text, type);

        /// <summary>The view models shown since the last print, or the current one when it changed.</summary>
        void Print()
        {
            var shown = Shown.Skip(printed).ToList();
            printed = Shown.Count;
            foreach (var viewModel in shown)
                Console.WriteLine(last = Describe(viewModel));
            if (shown.Count == 0 && Current != null && Describe(Current) != last)
                Console.WriteLine(last = Describe(Current));
        }

        /// <summary>The view model's own public members: its values, its commands and its methods.</summary>
        public static string Describe(IMvxViewModel viewModel)
        {
            var members = new List<MemberInfo>();
            for (var t = viewModel.GetType(); t != typeof(BaseViewModel); t = t.BaseType)
                members.AddRange(t.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
            var properties = members.OfType<PropertyInfo>().Where(p => p.CanRead).ToLookup(p => typeof(ICommand).IsAssignableFrom(p.PropertyType));
            var methods = members.OfType<MethodInfo>().Where(m => !m.IsSpecialName && m.GetBaseDefinition() == m)
                .Select(m => m.Name + "(" + string.Join(", ", m.GetParameters().Select(p => p.ParameterType.Name)) + ")");
            return "= " + viewModel.GetType().Name + ": " + string.Join(" ", properties[false].Select(p => p.Name + "=" + Text(p.GetValue(viewModel))))
                + " | commands: " + string.Join(" ", properties[true].Select(p => p.Name)) + " | methods: " + string.Join(" ", methods);
        }

        static string Text(object value) => value == null ? "null" : value is string ? "\"" + value + "\""
            : value is IEnumerable ? "[" + ((IEnumerable)value).Cast<object>().Count() + "]" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>One thread that runs the posted actions in turn; idle when none is queued or running and no async method started on it waits.</summary>
    sealed class Loop : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int busy;

        public Loop()
        {
            new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var action in queue.GetConsumingEnumerable())
                {
                    try { action(); }
                    catch (Exception e) { Console.WriteLine("error: " + (e is TargetInvocationException ? e.InnerException : e)); }
                    OperationCompleted();
                }
            }) { IsBackground = true }.Start();
        }

        public override void Post(SendOrPostCallback callback, object state)
        {
            OperationStarted();
            queue.Add(() => callback(state));
        }

        public override SynchronizationContext CreateCopy() => this;
        public override void OperationStarted() { lock (queue) busy++; }
        public override void OperationCompleted() { lock (queue) { busy--; Monitor.PulseAll(queue); } }
        public void WaitIdle() { lock (queue) while (busy > 0) Monitor.Wait(queue); }
    }

    /// <summary>The dialogs' answers: lines of the same input, echoed after "&lt; ". Past its end a dialog stops its action rather than take empty answers for ever.</summary>
    sealed class Answers : TextReader
    {
        readonly TextReader input;

        public Answers(TextReader input) { this.input = input; }

        public override string ReadLine()
        {
            var line = input.ReadLine() ?? throw new EndOfStreamException("the input ended before the dialog's answer");
            Console.WriteLine("< " + line);
            return line;
        }
    }
}
