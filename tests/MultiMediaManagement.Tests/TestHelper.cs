/*
 * Gives UI tests a live MainFrm on the test thread, together with reflection helpers for private
 * fields and handlers. It also offers a frame builder in the device protocol layout and Pump,
 * which lets timers and queued invokes run. Each test creates one TestHelper in a using block. The
 * constructor changes the process-wide current directory and Dispose restores it, which is why
 * test parallelisation is turned off. The two WinForms timers tick only while a message loop runs:
 * in Pump, or inside the modal loop of a dialog or message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultiMediaManagement.Tests
{
    /// <summary>
    /// Starts MainFrm as Program does, in a working folder of its own holding a copy of the
    /// shipped Config\FTP_SERVER_INFO.ini (MainFrm reads it from the current directory), and
    /// closes it and its UdpSvr afterwards. Message boxes are closed by a WinForms timer and
    /// their texts kept in Messages.
    /// </summary>
    public class TestHelper : IDisposable
    {
        public readonly string Folder;
        public readonly string IniPath;
        public readonly List<string> Messages = new List<string>();
        public MainFrm Frm;
        /// <summary>
        /// Captured at field initialisation, before the constructor switches the directory.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// WinForms timers tick on the UI thread, so their handlers can safely touch forms,
        /// including while a modal box blocks the test's call.
        /// </summary>
        private readonly System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer();
        private readonly System.Windows.Forms.Timer dialogRunner = new System.Windows.Forms.Timer();
        private Action<Form> inDialog;
        private Exception dialogError;

        public TestHelper(bool login = true)
        {
            Folder = Path.Combine(Path.GetTempPath(), "mmm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "Config"));
            IniPath = Path.Combine(Folder, "Config", "FTP_SERVER_INFO.ini");
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "FTP_SERVER_INFO.ini");
            // This throws if the test output folder has no Config copy of the file.
            File.Copy(shipped, IniPath);
            // This must happen before new MainFrm, which reads the file relative to the current
            // directory.
            Environment.CurrentDirectory = Folder;
            boxCloser.Interval = 200;
            boxCloser.Tick += CloseBoxes;
            boxCloser.Start();
            dialogRunner.Interval = 200;
            dialogRunner.Tick += RunInDialog;
            Frm = new MainFrm();
            IntPtr h = Frm.Handle;//BeginInvoke from UdpSvr needs the handle
            // Passing false leaves MainFrm hidden behind its login form, which is what LoginTest
            // drives.
            if (login)
            {
                Frm.setLoginFlag(true);
                Frm.InitLogin();
            }
        }

        private void CloseBoxes(object sender, EventArgs e)
        {
            // A snapshot is used because closing a form changes Application.OpenForms during the
            // loop.
            foreach (Form f in ToList(Application.OpenForms))
            {
                // Message boxes are matched by type name and their text is read from a private
                // field. Other forms are left open.
                if (f.GetType().Name != "MessageBoxForm")
                    continue;
                Messages.Add((string)Field(f, "msgbox_text"));
                f.Close();
            }
        }

        /// <summary>
        /// Calls open, which shows a modal dialog; inside runs on that dialog from a timer, then
        /// the dialog is closed.
        /// </summary>
        public void WithDialog(Action open, Action<Form> inside)
        {
            // Set before open, because open blocks inside the dialog's modal loop, and that loop
            // is where the runner timer fires.
            inDialog = inside;
            dialogError = null;
            dialogRunner.Start();
            open();
            dialogRunner.Stop();
            if (dialogError != null)
                throw new Exception("in dialog", dialogError);
            // Fails when inside never ran, for example when open showed no modal form.
            Assert.Null(inDialog);
        }

        private void RunInDialog(object sender, EventArgs e)
        {
            foreach (Form f in ToList(Application.OpenForms))
            {
                // Message boxes are left to boxCloser, and nothing runs once inside has been used.
                if (!f.Modal || f.GetType().Name == "MessageBoxForm" || inDialog == null)
                    continue;
                Action<Form> inside = inDialog;
                // Cleared before the call so a later tick, such as one during a message box that
                // inside opens, cannot run it twice.
                inDialog = null;
                try { inside(f); }
                catch (Exception ex) { dialogError = ex; }
                // The dialog is closed even when inside threw, so open returns and the error is
                // rethrown by WithDialog.
                f.Close();
                return;
            }
        }

        public static T Ctl<T>(Form frm, string name) where T : Control
        {
            // Searches nested controls too. It throws when no control has that name.
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static List<Form> ToList(FormCollection forms)
        {
            List<Form> list = new List<Form>();
            foreach (Form f in forms)
                list.Add(f);
            return list;
        }

        public static object Field(object obj, string name)
        {
            // Finds only instance fields declared on the runtime type or public ones it inherits.
            // For an unknown name GetField returns null and the call throws.
            return obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
        }

        public static void SetField(object obj, string name, object value)
        {
            obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(obj, value);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            // GetMethod throws when the name is overloaded.
            return obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(obj, args);
        }

        //点击窗体上的按钮处理函数
        public static void Click(object frm, string handler)
        {
            // The handler gets a null sender, which is enough for handlers that ignore it.
            Call(frm, handler, null, EventArgs.Empty);
        }

        //按协议组帧：0x4C 0x44 0x01，4 字节长度（代码字节及其后内容），代码，内容
        public static byte[] Frame(MSG_CODE code, params byte[] payload)
        {
            // The header is 8 bytes before the payload: three marker bytes, four length bytes and
            // the code.
            byte[] data = new byte[8 + payload.Length];
            data[0] = 0x4C; data[1] = 0x44; data[2] = 0x01;
            // The length is big-endian and only its low two bytes are set. A 10-byte payload gives
            // length 11, so data[5] = 0 and data[6] = 11.
            data[6] = (byte)(payload.Length + 1);
            data[5] = (byte)((payload.Length + 1) >> 8);
            data[7] = (byte)code;
            Array.Copy(payload, 0, data, 8, payload.Length);
            return data;
        }

        //设备应答，交给 UdpSvr 的接收处理，与接收线程相同
        public void Answer(string ip, MSG_CODE code, params byte[] payload)
        {
            // Runs synchronously on the test thread with a sender endpoint on PeerPort.
            Udp.handleRecvData(Frame(code, payload), new IPEndPoint(IPAddress.Parse(ip), CommInfo.PeerPort));
        }

        //UdpSvr 最后发送的数据帧，及正在处理的设备的地址
        public byte[] Sent { get { return (byte[])Field(Udp, "sendbuf"); } }

        //最后发送的数据帧中固定宽度的文本字段
        public string SentText(int offset, int len)
        {
            // Strips the zero padding that fills the rest of the fixed-width field.
            return System.Text.Encoding.UTF8.GetString(Sent, offset, len).TrimEnd('\0');
        }

        public string SentTo
        {
            get
            {
                // Gives null before any device is being handled.
                UdpClientInfo dev = (UdpClientInfo)Field(Udp, "dev");
                return dev == null ? null : dev.strClientIP;
            }
        }

        /// <summary>
        /// Each getter reads the private field again, so it always reflects the current object.
        /// </summary>
        public UdpSvr Udp { get { return (UdpSvr)Field(Frm, "udp"); } }

        public ListBox Log { get { return (ListBox)Field(Frm, "listBoxLog"); } }

        public DataGridView Grid { get { return (DataGridView)Field(Frm, "dtGrdViewDevices"); } }

        public bool Logged(string text)
        {
            // A substring match, so a log line with a prefix still counts.
            foreach (object item in Log.Items)
                if (item.ToString().Contains(text))
                    return true;
            return false;
        }

        //处理消息，直到条件成立或超时
        public static bool Pump(Func<bool> until, int ms = 5000)
        {
            // The condition is checked first, so a condition that already holds returns at once
            // without pumping.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until())
            {
                if (DateTime.Now > end)
                    return false;
                // DoEvents runs timers and queued invokes, then the thread sleeps 20 ms between
                // checks.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            boxCloser.Stop();
            dialogRunner.Stop();
            Udp.setMsgCode(MSG_CODE.MSG_NODEF);//定时器不再回调已关闭的窗体
            // Calls MainFrm's closing handler directly with null arguments instead of closing the
            // form. The 400 ms pump then lets any work it queued run before Dispose.
            Frm.MainFrm_FormClosing(null, null);
            Pump(() => false, 400);
            Frm.Dispose();
            // Restored before the folder is deleted, because the folder is still the current
            // directory until then.
            Environment.CurrentDirectory = oldDir;
            // IOException is ignored, so a locked file leaves the folder behind instead of failing
            // the test.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
