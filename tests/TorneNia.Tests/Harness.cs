using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorneNia.Tests
{
    //设备替身进程：以一份设置文件的副本启动，Stop/Start 模拟设备断开
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string File;
        Process process;

        //搜索是广播：只在只有 lo 的网络命名空间中运行（ip netns exec）
        public static void RequireLoopbackOnly()
        {
            if (System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback))
            {
                throw new InvalidOperationException("tests broadcast: run them inside a network namespace that holds only lo (see README)");
            }
        }

        public StandIn(string settings = null)
        {
            RequireLoopbackOnly();
            File = Path.GetTempFileName();
            System.IO.File.Copy(settings ?? Path.Combine(Root, "stubs", "DeviceStandIn", "devices.ini"), File, true);
            Start();
        }

        public static StandIn With(string text)
        {
            string file = Path.GetTempFileName();
            System.IO.File.WriteAllText(file, text);
            return new StandIn(file);
        }

        public void Start()
        {
            string exe = Path.Combine(Root, "stubs", "DeviceStandIn", "bin", "Debug", "net48", "DeviceStandIn.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + File + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            process = Process.Start(info);
            Process started = process;
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => { try { started.Kill(); } catch (Exception) { } };
            string line;
            while ((line = process.StandardOutput.ReadLine()) != null && line != "ready") { Output.Add(line); }
            Assert.Equal("ready", line);
            Process own = process;
            new Thread(() => { string l; while ((l = own.StandardOutput.ReadLine()) != null) lock (Output) Output.Add(l); }) { IsBackground = true }.Start();
        }

        //替身打印的行
        public readonly List<string> Output = new List<string>();

        public void Stop()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            process = null;
        }

        public void Dispose()
        {
            Stop();
            Ui.CloseAll();
        }

        static string FindRoot()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(StandIn).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "DeviceStandIn")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }

    //界面线程：所有窗体在一个常驻的消息循环线程上创建和操作
    public static class Ui
    {
        static Control anchor;

        static Ui()
        {
            StandIn.RequireLoopbackOnly();
            //资源读取器按 4.0.0.0 版本请求 System.Resources.Extensions（程序本身由 exe.config 重定向）
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                e.Name.StartsWith("System.Resources.Extensions,") ? typeof(System.Resources.Extensions.DeserializingResourceReader).Assembly : null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Control control = null;
            Thread thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                IntPtr handle = control.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            anchor = control;
        }

        //在界面线程上执行并等待结果
        public static T Run<T>(Func<T> f)
        {
            IAsyncResult result = anchor.BeginInvoke(f);
            if (!result.AsyncWaitHandle.WaitOne(20000))
            {
                throw new TimeoutException("UI thread does not answer");
            }
            return (T)anchor.EndInvoke(result);
        }

        public static void Run(Action a)
        {
            Run(() => { a(); return 0; });
        }

        //在界面线程上开始执行，不等待（用于打开模态对话框的操作）
        public static void Post(Action a)
        {
            anchor.BeginInvoke(a);
        }

        //创建并显示一个窗体（Load 事件随之执行）
        public static T Show<T>(Func<T> create) where T : Form
        {
            return Run(() => { T form = create(); form.Show(); return form; });
        }

        public static IEnumerable<Form> OpenForms()
        {
            //其他线程（定时器弹出的消息框）可能正在改变集合
            for (int i = 0; ; i++)
            {
                try { return Application.OpenForms.Cast<Form>().ToList(); }
                catch (Exception) { if (i > 20) throw; Thread.Sleep(10); }
            }
        }

        //等待某类窗体出现
        public static T WaitForm<T>(int ms = 5000) where T : Form
        {
            T form = null;
            Until(() => (form = OpenForms().OfType<T>().FirstOrDefault(f => f.Visible)) != null, ms, "no " + typeof(T).Name);
            return form;
        }

        //等待消息框，以 answer 关闭它，返回其文字
        public static string Answer(DialogResult answer = DialogResult.OK, int ms = 5000)
        {
            Form box = null;
            Until(() => (box = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null, ms, "no message box");
            string text = (string)Field(box, "msgbox_text");
            box.Invoke((Action)(() => box.DialogResult = answer));
            Until(() => !OpenForms().Contains(box), ms, "message box stays open");
            return text;
        }

        //当前没有消息框
        public static bool NoMessageBox()
        {
            return !OpenForms().Any(f => f.GetType().Name == "MessageBoxForm");
        }

        //测试结束：关闭仍打开的窗体，后打开的（消息框、对话框）先关
        public static void CloseAll()
        {
            foreach (Form form in OpenForms().Reverse())
            {
                try { form.BeginInvoke((Action)(() => { if (form.Modal) form.DialogResult = DialogResult.Cancel; else form.Close(); })); }
                catch (Exception) { }
                try { Until(() => !OpenForms().Contains(form), 3000); }
                catch (TimeoutException) { }
            }
        }

        //关闭窗体（在其所属线程上）
        public static void Close(Form form)
        {
            form.Invoke((Action)(() => form.Close()));
        }

        //轮询直到条件成立；其间界面线程照常处理消息
        public static void Until(Func<bool> condition, int ms = 5000, string what = "condition")
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    throw new TimeoutException(what);
                }
                Thread.Sleep(50);
            }
        }

        //事件在哪个线程上触发：[0] 控件所属的界面线程，[1] 其他线程（套接字、定时器）
        public static int[] Threads(Control owner, Action<EventHandler> subscribe)
        {
            int[] hits = new int[2];
            Run(() => subscribe((sender, e) => hits[owner.InvokeRequired ? 1 : 0]++));
            return hits;
        }

        //读取私有字段（控件、表格等）
        public static object Field(object target, string name)
        {
            Type type = target.GetType();
            while (type != null)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return field.GetValue(target);
                type = type.BaseType;
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)Field(target, name);
        }

        //调用私有方法（事件处理函数等）
        public static object Call(object target, string name, params object[] args)
        {
            Type type = target.GetType();
            while (type != null)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    try { return method.Invoke(target, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
                type = type.BaseType;
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }
    }
}
