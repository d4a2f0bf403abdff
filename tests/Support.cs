/*
 * Shared helpers for the tests. A static worker thread in single-threaded apartment mode runs
 * every test body in turn, so all forms share one thread, as they do in the program. Reflection
 * helpers read private fields and call private methods anywhere up the class chain. WaitUntil
 * pumps window messages while it polls a condition. Open and Reopen start the applet on chosen
 * simulated keys as the launcher would, and Shut stops both devices before it disposes the form.
 * The assembly attribute turns off parallel tests, because the keys travel through one environment
 * variable and shared config files.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelrevan.CONEXCC;
using Pelrevan.Communication.VCP;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pelrevan.Tests
{
    /// <summary>
    /// Drives the forms as a user would, on the simulated controllers.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Queue of test bodies; Run adds to it and the worker thread takes from it.
        /// </summary>
        static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();

        /// <summary>
        /// Every test runs on this one thread, so that all the forms share one thread as in the
        /// program.
        /// </summary>
        static Ui()
        {
            // The consuming loop blocks waiting for work and never ends, because nothing calls
            // CompleteAdding; the thread is a background thread so that it cannot keep the process
            // alive.
            Thread thread = new Thread(() => { foreach (Action action in s_work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment, and the apartment state has to be
            // set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                // The finally block sets the event even when the body throws; without it,
                // done.Wait would hang forever.
                s_work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The folder above the program's Bin folder, which holds Config.</summary>
        public static string Root
        {
            // The assembly sits in the Bin folder, so its parent is the root: for
            // C:\App\Bin\CONEXCC.exe this gives C:\App.
            get { return Directory.GetParent(Path.GetDirectoryName(typeof(CONEXCCApplet).Assembly.Location)).FullName; }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Find searches every nested control; First throws when no control has the name, and
            // the cast throws when the type differs.
            return (T)root.Controls.Find(name, true).First();
        }

        public static T Get<T>(object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                // DeclaredOnly with a walk up the base types is needed because a private field of
                // a base class does not show up when the derived type is queried.
                FieldInfo info = type.GetField(field, Members | BindingFlags.DeclaredOnly);
                if (info != null)
                    return (T)info.GetValue(target);
            }
            throw new MissingFieldException(field);
        }

        public static object Call(object target, string method, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                // Overloads are told apart only by name and parameter count, so the first method
                // that matches both is invoked.
                MethodInfo info = type.GetMethods(Members | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                if (info != null)
                    return info.Invoke(target, args);
            }
            throw new MissingMethodException(method);
        }

        public static void WaitUntil(Func<bool> condition, int timeoutMs = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    throw new TimeoutException("The condition was not met in time.");
                // Messages are pumped between checks so that timers and invokes on this thread can
                // move the forms toward the condition.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One more pump after success lets pending updates reach the controls before the
            // caller asserts.
            Application.DoEvents();
        }

        public static void UseInstruments(params string[] keys)
        {
            // The keys are joined with ';', so UseInstruments("A", "B") stores "A;B".
            Environment.SetEnvironmentVariable(VCPWrap.SettingName, string.Join(";", keys));
        }

        public static string SettingsFile(string caption)
        {
            // For the caption "L_B_L_A" this gives
            // Config\Pelrevan.CONEXCC.Configuration_L_B_L_A.xml under Root.
            return Path.Combine(Root, "Config", "Pelrevan.CONEXCC.Configuration_" + caption + ".xml");
        }

        /// <summary>
        /// Opens the applet on these keys as the launcher does, starting from the default settings.
        /// </summary>
        public static CONEXCCApplet Open(params string[] keys)
        {
            File.Delete(SettingsFile(string.Join("_", keys)));
            return Reopen(keys);
        }

        public static CONEXCCApplet Reopen(params string[] keys)
        {
            UseInstruments(keys);
            CONEXCCApplet applet = new CONEXCCApplet();
            // Names and values pair by index; with one key the second name and value are empty,
            // and the caption joins the keys with '_'.
            applet.StartApplet(new[] { "InstrumentKey", keys.Length > 1 ? "InstrumentKey" : "", "Caption" },
                               new[] { keys[0], keys.Length > 1 ? keys[1] : "", string.Join("_", keys) });
            applet.EnableLog(false);
            applet.Show();
            // Returns only once the X device's ControllerState has left zero.
            WaitUntil(() => Device(applet, 0).ControllerState != 0);
            return applet;
        }

        public static void Select(CONEXCCApplet applet, string page)
        {
            Get<TabControl>(applet, "tabControl").SelectedTab = Get<TabPage>(applet, page);
        }

        public static DeviceInterface Device(CONEXCCApplet applet, int axis)
        {
            // Axis 0 selects the X device and any other number selects Y.
            return Get<DeviceInterface>(applet, axis == 0 ? "m_ConexDeviceX" : "m_ConexDeviceY");
        }

        public static MainControl Main(CONEXCCApplet applet, int axis)
        {
            return Get<MainControl>(applet, axis == 0 ? "m_mainX" : "m_mainY");
        }

        /// <summary>Initialize on the Main tab, then waits for Ready.</summary>
        public static Button Home(CONEXCCApplet applet, int axis)
        {
            Button button = Find<Button>(Main(applet, axis), "buttonInitialize");
            button.PerformClick();
            // The "Disable" caption belongs to the Ready state, as the rule theory shows.
            WaitUntil(() => button.Text == "Disable");
            return button;
        }

        public static void WaitForPosition(CONEXCCApplet applet, int axis, double position)
        {
            // The position is compared with exact equality, so the caller must pass the value the
            // device reports.
            WaitUntil(() => Device(applet, axis).CurrentPosition == position && !Device(applet, axis).IsMoving());
        }

        /// <summary>Stops the devices and disposes the form without closing it: closing would end the process.</summary>
        public static void Shut(Form form)
        {
            CONEXCCApplet applet = form as CONEXCCApplet;
            if (applet != null)
            {
                foreach (DeviceInterface device in new[] { Device(applet, 0), Device(applet, 1) })
                {
                    // Polling stops before the applet, so that no poll runs against a device that
                    // is stopping.
                    device.StopPolling();
                    device.StopApplet();
                }
            }
            form.Dispose();
        }
    }
}
