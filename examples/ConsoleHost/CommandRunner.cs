/*
 * Drives the app's view models from typed text lines for a console host. Execute reads a line,
 * splits off its verb and hands Dispatch to Run. Run invokes it, lets the SingleThreadContext pump
 * the returned task, prints any errors, then prints the presenter's current screen. Dispatch acts
 * on the current view model by reflection: it sets properties, runs commands, calls methods,
 * navigates by type name or sets the location. ConvertValue turns typed text into the needed
 * types, including items taken from the current screen's lists.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using ObvoTix.Core;
using ObvoTix.Core.DTO;
using ObvoTix.Core.Globals;

namespace ObvoTix.ConsoleHost
{
    /// <summary>
    /// Runs one typed command on the current screen, pumps the work it started until all is done,
    /// and prints the screen.
    /// </summary>
    public class CommandRunner
    {
        private readonly SingleThreadContext _context;
        private readonly ConsolePresenter _presenter;

        public CommandRunner(SingleThreadContext context, ConsolePresenter presenter)
        {
            _context = context;
            _presenter = presenter;
        }

        /// <summary>
        /// Runs the action (which may return a Task to wait for), pumps, and prints the screen.
        /// </summary>
        public void Run(Func<Task> action)
        {
            Task task = null;
            try
            {
                // A synchronous throw is printed here and leaves task null; the pump and the
                // screen print still run.
                task = action();
            }
            catch (Exception ex)
            {
                PrintError(ex);
            }
            _context.Run(task);
            // Errors thrown inside the task surface only after pumping, wrapped in an
            // AggregateException that PrintError unwraps.
            if (task != null && task.IsFaulted)
                PrintError(task.Exception);

            var current = _presenter.Current;
            if (current == null)
                Console.WriteLine("=== (no screen)");
            else
                ScreenPrinter.Print(current, _presenter.Path);
        }

        /// <summary>
        /// Runs one input line; false once the host should end.
        /// </summary>
        public bool Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0)
                return true;
            if (line.StartsWith("#"))
            {
                Console.WriteLine(line);
                return true;
            }
            Console.WriteLine($"> {line}");

            // The verb is the text before the first space: "set Username bob smith" gives verb
            // "set" and rest "Username bob smith".
            var verb = Split(line, out var rest);
            if (verb == "quit")
                return false;
            Run(() => Dispatch(verb, rest));
            return true;
        }

        private Task Dispatch(string verb, string rest)
        {
            var viewModel = _presenter.Current;
            string name;
            string value;
            switch (verb)
            {
                case "show":
                    return null;
                case "back":
                    if (!_presenter.Back())
                        Console.WriteLine("(this is the first screen)");
                    return null;
                case "set":
                    // The value is everything after the property name, so it may hold spaces, and
                    // it is converted to the property's own type.
                    name = Split(rest, out value);
                    var property = Property(viewModel, name);
                    property.SetValue(viewModel, ConvertValue(value, property.PropertyType));
                    return null;
                case "do":
                    name = Split(rest, out value);
                    var command = (IMvxCommand)Property(viewModel, name).GetValue(viewModel);
                    return Execute(command, value);
                case "call":
                    name = Split(rest, out value);
                    // Arguments are split on spaces, so a single argument cannot hold one; an
                    // empty rest means no arguments.
                    return Call(viewModel, name, value.Length == 0 ? new string[0] : value.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                case "open":
                    // Looks only at concrete view model types in the Core assembly, matched by
                    // simple class name.
                    var type = typeof(App).Assembly.GetTypes().FirstOrDefault(t => t.Name == rest && !t.IsAbstract && typeof(IMvxViewModel).IsAssignableFrom(t))
                        ?? throw new ArgumentException($"No ViewModel named {rest}");
                    return Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate(type);
                case "location":
                    var parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    // Only the first two values are used; fewer than two throws, and Run prints
                    // the error.
                    AppSession.CurrentLocation = new LatLng((double)ConvertValue(parts[0], typeof(double)), (double)ConvertValue(parts[1], typeof(double)));
                    // As the Android search screen does, a new location runs its search again.
                    return (viewModel as ObvoTix.Core.ViewModels.Pub.SearchCentersViewModel)?.ReloadData();
                default:
                    Console.WriteLine("Commands: set <Property> <value>, do <Command> [value], call <Method> [values...], open <ViewModel>, location <lat> <lng>, back, show, quit");
                    return null;
            }
        }

        private Task Execute(IMvxCommand command, string value)
        {
            // Async commands are returned as their task, so Run can wait for them; an empty value
            // passes null.
            if (command is MvxAsyncCommand asyncCommand)
                return asyncCommand.ExecuteAsync(value.Length == 0 ? null : ConvertValue(value, typeof(object)));

            // For IMvxCommand<T> the value is converted to T, so "do InvoiceDetailCommand
            // @Invoices[0]" passes the first invoice. With no value the command runs without a
            // parameter.
            var generic = command.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IMvxCommand<>));
            if (generic != null && value.Length > 0)
                command.Execute(ConvertValue(value, generic.GetGenericArguments()[0]));
            else
                command.Execute();
            return null;
        }

        private Task Call(object viewModel, string name, string[] args)
        {
            // Takes the first public instance method with that name that can accept the count
            // given. A method (int a, int b = 2) matches one or two arguments, and missing ones
            // take their defaults.
            var method = viewModel.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length >= args.Length && m.GetParameters().Count(p => !p.HasDefaultValue) <= args.Length)
                ?? throw new ArgumentException($"{viewModel.GetType().Name} has no public method {name} taking {args.Length} value(s)");
            var parameters = method.GetParameters();
            var values = parameters.Select((p, i) => i < args.Length ? ConvertValue(args[i], p.ParameterType) : p.DefaultValue).ToArray();

            object result;
            try
            {
                result = method.Invoke(viewModel, values);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception, so the printed error names it rather than
                // the reflection wrapper.
                throw ex.InnerException;
            }
            // Task results are handed back for pumping; other non-void results are printed as
            // JSON.
            if (result is Task task)
                return task;
            if (method.ReturnType != typeof(void))
                Console.WriteLine($"= {ScreenPrinter.ToJson(result)}");
            return null;
        }

        /// <summary>
        /// Converts typed text to the given type; "@List[i]" is item i of the current screen's list
        /// property List, and "null" is null.
        /// </summary>
        private object ConvertValue(string text, Type type)
        {
            // The list reference is tried before anything else, so it works for any target type;
            // an index past the end throws.
            var reference = Regex.Match(text, @"^@(\w+)\[(\d+)\]$");
            if (reference.Success)
            {
                var list = (IEnumerable)Property(_presenter.Current, reference.Groups[1].Value).GetValue(_presenter.Current);
                return list.Cast<object>().ElementAt(int.Parse(reference.Groups[2].Value));
            }
            if (text == "null")
                return null;
            if (type == typeof(string) || type == typeof(object))
                return text;
            // Types with a string converter are parsed in the invariant culture, so "3.5" reads as
            // a double everywhere; all other types are read as JSON.
            var converter = TypeDescriptor.GetConverter(type);
            if (converter.CanConvertFrom(typeof(string)))
                return converter.ConvertFromInvariantString(text);
            return JsonConvert.DeserializeObject(text, type);
        }

        private static PropertyInfo Property(object viewModel, string name)
        {
            return viewModel.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                ?? throw new ArgumentException($"{viewModel.GetType().Name} has no public property {name}");
        }

        private static string Split(string text, out string rest)
        {
            var space = text.IndexOf(' ');
            rest = space < 0 ? "" : text.Substring(space + 1).Trim();
            return space < 0 ? text : text.Substring(0, space);
        }

        private static void PrintError(Exception ex)
        {
            // Walks down through reflection and aggregate wrappers to the innermost cause; for an
            // aggregate only its first inner exception is followed.
            while ((ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null)
                ex = ex.InnerException;
            Console.WriteLine($"! {ex.GetType().Name}: {ex.Message}");
        }

        public static void PrintUnhandled(Exception ex) => PrintError(ex);
    }
}
