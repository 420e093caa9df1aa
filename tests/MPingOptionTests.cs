/*
 * Drives the ping options dialog through its real modal loop and checks what a caller reads once
 * it closes. Drive starts a timer before ShowDialog, and each tick passes the next step the
 * topmost open window. A step can fill the dialog or answer a box it opened, and once the steps
 * run out, the windows left open are closed. Each test asserts on captured values after Drive
 * returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrimeDex;
using Xunit;

public class MPingOptionTests
{
    /// <summary>
    /// Opens the dialog as a caller does and runs one step a timer tick against the window on top
    /// (the dialog, or a message box or file dialog that a step opened). Once the steps are done,
    /// whatever is still open is closed, so no test waits for a person.
    /// </summary>
    static DialogResult Drive(MPingOption option, params Action<Form>[] steps)
    {
        // Steps run on the UI thread inside the modal loop, so an exception is kept here and
        // rethrown after ShowDialog returns. A stored failure also makes each later tick close the
        // top window.
        Exception failure = null;
        int next = 0;
        Timer timer = new Timer { Interval = 300 };
        timer.Tick += (s, e) =>
        {
            // The last OpenForms entry is the most recently opened window, so a step meant for a
            // message box gets the box and not the dialog beneath it.
            Form top = Application.OpenForms[Application.OpenForms.Count - 1];
            if (next == steps.Length || failure != null)
            {
                top.Close();
                return;
            }
            Action<Form> step = steps[next++];
            // BeginInvoke lets the tick return at once; a step that opens a modal box then waits
            // inside that box's loop while later ticks reach the box.
            top.BeginInvoke((Action)(() =>
            {
                try { step(top); }
                catch (Exception ex) { failure = ex; }
            }));
        };
        using (MPingForm host = new MPingForm())
        {
            timer.Start();
            DialogResult result = option.ShowDialog(host, host);
            timer.Dispose();
            if (failure != null)
                throw failure;
            return result;
        }
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        // The string indexer matches Name among direct children only; an unknown name yields null,
        // and the caller's use of it then throws.
        return (T)form.Controls[name];
    }

    static Action<Form> Click(string name)
    {
        return form => Find<Button>(form, name).PerformClick();
    }

    /// <summary>Types the path into the file dialog's file name box and accepts it.</summary>
    static Action<Form> Choose(string path)
    {
        return dialog =>
        {
            // Single needs exactly one drop-down combo box among the window's direct controls;
            // otherwise it throws, and Drive reports that failure.
            dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.AcceptButton.PerformClick();
        };
    }

    [Fact]
    public void OkReadsSettingsAndTextboxHosts()
    {
        MPingOption option = new MPingOption();
        DialogResult result = Drive(option, form =>
        {
            Find<NumericUpDown>(form, "nudInterval").Value = 500;
            Find<NumericUpDown>(form, "nudSize").Value = 64;
            Find<NumericUpDown>(form, "nudTimeout").Value = 1000;
            Find<NumericUpDown>(form, "nudTTL").Value = 128;
            Find<CheckBox>(form, "cbPingFragment").Checked = false;
            // Padding, a blank line and a repeat: the expected IpList keeps each host once,
            // trimmed, in first-seen order.
            Find<TextBox>(form, "tbxIP").Text = " 10.0.0.1 \r\n\r\nhost.example\r\n10.0.0.1";
            Find<Button>(form, "btnOK").PerformClick();
        });

        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(new[] { "10.0.0.1", "host.example" }, option.IpList);
        Assert.Equal(new[] { 500, 64, 1000, 128 }, new[] { option.Interval, option.PackSize, option.Timeout, option.TTL });
        Assert.True(option.DontFragment);
    }

    [Fact]
    public void CancelLeavesIpListEmpty()
    {
        MPingOption option = new MPingOption();

        Assert.Equal(DialogResult.Cancel, Drive(option, Click("btnCancel")));
        Assert.Empty(option.IpList);
        Assert.False(option.DontFragment);
    }

    [Fact]
    public void RangeImportFillsEveryAddressAcrossOctets()
    {
        MPingOption option = new MPingOption();
        string[] lines = null;
        Drive(option,
            form =>
            {
                Find<TextBox>(form, "tbxMpingIPStart").Text = "192.168.1.254";
                Find<TextBox>(form, "tbxMpingIPEnd").Text = "192.168.2.1";
                Find<Button>(form, "btnMpingRangeImport").PerformClick();
                lines = Find<TextBox>(form, "tbxIP").Lines;
            },
            Click("btnOK"));

        // The range crosses the third octet: .254, .255, 2.0, 2.1 make four addresses. The
        // trailing empty line shows each is written with a newline, and the caption gains the
        // count.
        Assert.Equal(new[] { "192.168.1.254", "192.168.1.255", "192.168.2.0", "192.168.2.1", "" }, lines);
        Assert.Equal("选项     目前共导入4个IP", option.Text);
        Assert.Equal(4, option.IpList.Count);
    }

    [Fact]
    public void RangeImportErrorsShowMessageAndAddNothing()
    {
        MPingOption option = new MPingOption();
        string before = null;
        string[] captions = new string[2];
        Drive(option,
            form =>
            {
                before = Find<TextBox>(form, "tbxIP").Text;
                // First only the end is filled, then the start is set above the end; each click is
                // expected to raise a box, which the next step reads and closes.
                Find<TextBox>(form, "tbxMpingIPEnd").Text = "10.0.0.9";
                Find<Button>(form, "btnMpingRangeImport").PerformClick();
            },
            box => { captions[0] = box.Text; box.Close(); },
            form =>
            {
                Find<TextBox>(form, "tbxMpingIPStart").Text = "10.0.0.10";
                Find<Button>(form, "btnMpingRangeImport").PerformClick();
            },
            box => { captions[1] = box.Text; box.Close(); },
            form =>
            {
                Assert.Equal(before, Find<TextBox>(form, "tbxIP").Text);
                Find<Button>(form, "btnCancel").PerformClick();
            });

        Assert.Equal(new[] { "错误", "错误" }, captions);
        Assert.Equal("选项", option.Text);
    }

    [Fact]
    public void FileImportsReadLinesAndPickAddressesFromText()
    {
        string simple = Path.GetTempFileName();
        string smart = Path.GetTempFileName();
        File.WriteAllText(simple, " a.example \r\nb.example\r\n\r\nc.example\r\n");
        File.WriteAllText(smart, "gw=192.168.1.208; dns 172.16.0.249, bcast 10.0.0.255\nagain 172.16.0.249\n");
        MPingOption option = new MPingOption();
        string[] simpleLines = null;
        try
        {
            Drive(option,
                Click("btnSimpleImport"),
                Choose(simple),
                form => { simpleLines = Find<TextBox>(form, "tbxIP").Lines; },
                Click("btnSmartImport"),
                Choose(smart),
                Click("btnOK"));
        }
        finally
        {
            File.Delete(simple);
            File.Delete(smart);
        }

        // The expected lines stop at the file's blank line, so c.example is not imported by this
        // button.
        Assert.Equal(new[] { "a.example", "b.example", "" }, simpleLines);
        // Only the smart import's addresses remain, so it replaced the earlier lines. The repeat
        // appears once, the .255 address is dropped, and the order differs from the text.
        Assert.Equal(new[] { "172.16.0.249", "192.168.1.208" }, option.IpList);
    }
}
