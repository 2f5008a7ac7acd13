/*
 * Gives each test a fresh temp folder and a freshly initialised Globals, plus a socat pty pair
 * whose one link the form opens as its serial port. Unless told otherwise, a Controller serves the
 * other end on a background thread. Tests reach the form's private controls through reflection by
 * field name and drive them as a user would. Until and Run pump the message loop on the test's
 * thread, so the form's timers and background worker make progress. Dispose takes it all down, and
 * tests run one at a time because Globals is static and shared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ControllerStandIn;
using DDC_cofigurator_control_software;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program as a user starts it, on one end of a pseudo-terminal pair from socat; the
/// controller stand-in, or the test itself, on the other end.
/// </summary>
sealed class Rig : IDisposable
{
    /// <summary>
    /// A folder per rig keeps each test's links, live-values file and saved files apart.
    /// </summary>
    public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Built by the field initialiser, before the constructor body runs.
    /// </summary>
    public readonly Form1 Form = new Form1();
    public Controller Controller;
    /// <summary>
    /// Passed to the Controller; tests write index-value lines into it.
    /// </summary>
    public string LiveValues { get { return Path.Combine(Folder, "live.txt"); } }
    public string Port { get { return Path.Combine(Folder, "ttyUSB0"); } }
    public string ControllerEnd { get { return Path.Combine(Folder, "controller"); } }
    readonly Process socat;

    /// <param name="lost">The requests whose replies the stand-in's line loses.</param>
    public Rig(bool standIn = true, Func<byte[], bool> lost = null)
    {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(LiveValues, "");
        // Re-runs Globals' static initialiser, so statics changed by an earlier test start again
        // from their initial values.
        typeof(Globals).TypeInitializer.Invoke(null, null);
        // Creates two raw ptys without echo, linked at Port and ControllerEnd; the form only ever
        // opens Port.
        socat = Process.Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + ControllerEnd);
        // socat creates the links after it starts, so opening either end before both exist would
        // fail.
        while (!File.Exists(Port) || !File.Exists(ControllerEnd))
            Thread.Sleep(20);
        if (standIn)
        {
            Controller = new Controller(1, LiveValues);
            Stream line = OpenControllerEnd();
            // The wrapper sits between the Controller and the line, so it can drop replies.
            if (lost != null)
                line = new LossyLine(line, lost);
            // The serving thread ends quietly when the line fails, as it does when socat is killed
            // on dispose.
            new Thread(() => { try { Controller.Serve(line); } catch (IOException) { } }) { IsBackground = true }.Start();
        }
        Form.Show();
    }

    public FileStream OpenControllerEnd()
    {
        // A one-byte buffer leaves the stream unbuffered, so each reply goes out as soon as it is
        // written.
        return new FileStream(ControllerEnd, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
    }

    /// <summary>Connects at 115200 baud, on the port the test set up, to the given address.</summary>
    public void Connect(string address = "1")
    {
        // The pty link is added to the port list so that it can be selected.
        Get<ComboBox>("CbConnectComport").Items.Add(Port);
        Get<ComboBox>("CbConnectComport").SelectedItem = Port;
        Get<ComboBox>("CbConnectBaud").SelectedItem = "115200";
        Get<TextBox>("TbConnectAddress").Text = address;
        Click("BtConnect");
    }

    public T Get<T>(string name)
    {
        // GetField returns null for an unknown name, so a misspelt control name fails with a
        // NullReferenceException.
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    public string Text(string name)
    {
        return Get<Control>(name).Text;
    }

    public void Set(string name, object value)
    {
        var control = Get<Control>(name);
        // Combos take a selection index as an int and other controls take text as a string; a
        // value of the wrong type throws InvalidCastException.
        if (control is ComboBox)
            ((ComboBox)control).SelectedIndex = (int)value;
        else
            control.Text = (string)value;
    }

    /// <summary>Clicks a button as a user does, on its own tab.</summary>
    public void Click(string name)
    {
        var button = Get<Button>(name);
        Control page = button;
        // Walks up to the enclosing tab page, so the button must sit on one.
        while (!(page is TabPage))
            page = page.Parent;
        // Button.PerformClick does nothing unless the button can be selected, which needs its page
        // on screen; DoEvents lets the tab switch take effect first.
        Get<TabControl>("tabControl1").SelectedTab = (TabPage)page;
        Application.DoEvents();
        button.PerformClick();
    }

    public void ReadDDC()
    {
        Click("BtReadDDC");
        // Both helpers wait on the status box's text, so a read or write that never completes
        // fails Until's timeout.
        Until(() => Text("TbGlobalStatus").Contains("Read Data Completed!"));
    }

    public void WriteDDC()
    {
        Click("BtWriteDDC");
        Until(() => Text("TbGlobalStatus").Contains("Write Data Completed!"));
    }

    /// <summary>
    /// Clicks the button and answers the modal windows it opens, as a user does: a file dialog
    /// gets the path, a message box is read and closed. Returns the message, if one was shown.
    /// </summary>
    public string Answer(string button, string path)
    {
        string message = null;
        Form answered = null;
        // The timer ticks inside the modal loop a dialog runs, so it can answer windows while the
        // Click below is still blocked.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            // The newest open form is the one to answer; the main form and a window already
            // answered are skipped, so a closing window isn't handled twice.
            var window = Application.OpenForms[Application.OpenForms.Count - 1];
            if (window == Form || window == answered)
                return;
            answered = window;
            // A window with a private msgbox_text field is treated as a message box: its text is
            // kept and the window is closed.
            var text = window.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                message = (string)text.GetValue(window);
                window.Close();
                return;
            }
            var controls = Descendants(window).ToList();
            // Any other window is taken for a file dialog: the path goes into its first editable
            // combo and its Open or Save button is pressed.
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        };
        timer.Start();
        Click(button);
        // Click returns only after the handler and its dialogs are done, so the timer can go.
        timer.Dispose();
        return message;
    }

    static IEnumerable<Control> Descendants(Control parent)
    {
        // Depth-first, with each control followed by its own descendants.
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }

    /// <summary>Runs the program's timers until the condition holds.</summary>
    public void Until(Func<bool> condition, int seconds = 20)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            // Checked before each pump, so a condition already true returns at once and one still
            // false past the limit fails the test.
            Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Runs the program's timers for a while.</summary>
    public void Run(int milliseconds)
    {
        var clock = Stopwatch.StartNew();
        while (clock.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Joins two registers into a float, the word at `at` giving the low two bytes and the next
    /// word the high two; words 0 and 0x3FC0 give 1.5.
    /// </summary>
    public static float Float(short[] words, int at)
    {
        var bytes = new byte[4];
        BitConverter.GetBytes(words[at]).CopyTo(bytes, 0);
        BitConverter.GetBytes(words[at + 1]).CopyTo(bytes, 2);
        return BitConverter.ToSingle(bytes, 0);
    }

    public void Dispose()
    {
        // Stops timer1 so no new transfer starts, then waits for a running transfer to finish
        // before the port is closed under it.
        Get<System.Windows.Forms.Timer>("timer1").Enabled = false;
        Until(() => !Get<System.ComponentModel.BackgroundWorker>("backgroundWorker1").IsBusy);
        Get<System.IO.Ports.SerialPort>("SerialPort").Close();
        Form.Dispose();
        // Killing socat closes both ptys, which ends the Controller's thread; the folder holding
        // the links is deleted last.
        socat.Kill();
        socat.WaitForExit();
        Directory.Delete(Folder, true);
    }
}

/// <summary>The controller's end of the line, losing the replies to the requests it is told to.</summary>
sealed class LossyLine : Stream
{
    readonly Stream line;
    readonly Func<byte[], bool> lost;
    /// <summary>
    /// The buffer of the last Read, kept by reference, so the filter sees the request bytes as they
    /// are when the reply is written.
    /// </summary>
    byte[] request;

    public LossyLine(Stream line, Func<byte[], bool> lost)
    {
        this.line = line;
        this.lost = lost;
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        // Expects the Controller to read a whole request into one buffer before writing its reply.
        request = buffer;
        return line.Read(buffer, offset, count);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        // A lost reply is dropped whole, and the caller still sees the write succeed.
        if (!lost(request))
            line.Write(buffer, offset, count);
    }

    public override void Flush() { line.Flush(); }
    public override bool CanRead { get { return true; } }
    public override bool CanSeek { get { return false; } }
    public override bool CanWrite { get { return true; } }
    /// <summary>
    /// Length, position and seeking are unsupported, as on any serial line.
    /// </summary>
    public override long Length { get { throw new NotSupportedException(); } }
    public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
    public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
    public override void SetLength(long value) { throw new NotSupportedException(); }
}
