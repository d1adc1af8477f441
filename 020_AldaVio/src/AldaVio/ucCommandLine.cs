using System;
using System.Drawing;
using System.Windows.Forms;
using AldaVio;
using VectorDraw.Professional.vdObjects;

/// <summary>
/// The main window's command line: a history of what ran and was reported, and an input line.
/// Text typed in the input line runs as a command of the workspace (Commands.CommandExecute) when
/// Enter is pressed, or is the input of the drawing's command that waits for one; a name that is
/// none of the workspace's commands goes to the active drawing's engine commands (line, circle, ...)
/// as the engine's command line runs them. The active drawing's prompts show in the history.
/// </summary>
public class ucCommandLine : UserControl
{
    readonly TextBox history = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, TabStop = false };
    readonly TextBox input = new TextBox { Dock = DockStyle.Bottom };
    readonly ProgressBar progress = new ProgressBar { Dock = DockStyle.Bottom, Height = 8, Visible = false };
    readonly PictureBox busy = new PictureBox { Dock = DockStyle.Right, Width = 16, Visible = false };
    // The engine's command line, which runs the drawing's own commands; it is not shown.
    readonly VectorDraw.Professional.vdCommandLine.vdCommandLine engine = new VectorDraw.Professional.vdCommandLine.vdCommandLine();

    public ucCommandLine()
    {
        Controls.Add(history);
        Controls.Add(busy);
        Controls.Add(progress);
        Controls.Add(input);
        input.KeyDown += input_KeyDown;
    }

    /// <summary>
    /// The workspace whose commands the command line runs.
    /// </summary>
    public Workspace vdPrj
    {
        get { return workspace; }
        set
        {
            if (workspace != null && workspace.Commands != null)
                workspace.Commands.CommandRouterError -= Commands_CommandRouterError;
            workspace = value;
            if (workspace != null && workspace.Commands != null)
                workspace.Commands.CommandRouterError += Commands_CommandRouterError;
        }
    }
    Workspace workspace;

    /// <summary>
    /// The drawing the command line is working with (null when none).
    /// </summary>
    public vdDocument Document { get; private set; }

    /// <summary>
    /// The main window hides the command line when this is raised.
    /// </summary>
    public event EventHandler onSelect;

    /// <summary>
    /// The text in the input line.
    /// </summary>
    public override string Text
    {
        get { return input.Text; }
        set { input.Text = value; }
    }

    public void InitCommandLine()
    {
        history.Clear();
        ResetInput(true);
    }

    public void AppendHistory(string text)
    {
        history.AppendText(text + Environment.NewLine);
    }

    public void WriteLine(string text)
    {
        AppendHistory(text);
    }

    public void Log(string text)
    {
        AppendHistory(text);
    }

    /// <summary>
    /// Shows what the command router answers for a name it does not know (key and command name).
    /// </summary>
    void Commands_CommandRouterError(object sender, AldaVio.Delegates.WCGenericEventArgs e)
    {
        WriteLine(e.Key + ": " + e.Value);
    }

    /// <summary>
    /// Records a command that has run and clears the input line for the next one.
    /// </summary>
    public void PostExecuteCommand(string command)
    {
        if (!string.IsNullOrEmpty(command))
            AppendHistory(command);
        ResetInput(true);
    }

    public void ResetInput(bool focus)
    {
        input.Clear();
        if (focus)
            SetFocus();
    }

    public void SetFocus()
    {
        input.Focus();
    }

    public void SelectDocument(vdDocument document)
    {
        if (Document != null)
            Document.OnPrompt -= Document_OnPrompt;
        Document = document;
        if (document == null)
            return;
        document.OnPrompt += Document_OnPrompt;
        engine.SelectDocument(document);
    }

    /// <summary>
    /// What the drawing's command asks or reports; null ends the line.
    /// </summary>
    void Document_OnPrompt(object sender, string text)
    {
        if (text == null)
            history.AppendText(Environment.NewLine);
        else
            history.AppendText(text);
    }

    public void UpdateProgress(int max, int value)
    {
        progress.Maximum = Math.Max(max, 1);
        progress.Value = Math.Max(0, Math.Min(value, progress.Maximum));
        progress.Visible = value > 0 && value < max;
    }

    /// <summary>
    /// Shows or hides the busy mark beside the history.
    /// </summary>
    public void UpdatePictureBox(bool visible)
    {
        busy.Visible = visible;
    }

    /// <summary>
    /// The list of what ran (the history box); a drawing preview is placed over it.
    /// </summary>
    public Control CommandListView
    {
        get { return history; }
    }

    /// <summary>
    /// Offsets of the last preview placed over the history box.
    /// </summary>
    public int PrevX { get; set; }
    public int PrevY { get; set; }

    /// <summary>
    /// The offsets (x right, y down, in drawing units) that put the middle of the extents in the
    /// middle of a width x height picture whose centre shows viewCenter.
    /// </summary>
    public void CalculatePictureCenter(VectorDraw.Geometry.Box extents, int width, int height, ref double x, ref double y, VectorDraw.Geometry.gPoint viewCenter)
    {
        VectorDraw.Geometry.gPoint middle = extents.MidPoint;
        x = width / 2.0 - (middle.x - viewCenter.x);
        y = height / 2.0 + (middle.y - viewCenter.y);
    }

    /// <summary>
    /// Takes a key press the drawing window passes on (WM_KEYDOWN, key code in WParam): Enter runs
    /// the input line, Escape clears it, Back removes the last character, letters, digits and
    /// space are typed into it.
    /// </summary>
    public void vdProcessKeyMessage(ref Message msg)
    {
        Keys key = (Keys)(int)msg.WParam;
        if (key == Keys.Enter)
            RunInput();
        else if (key == Keys.Escape)
            input.Clear();
        else if (key == Keys.Back && input.TextLength > 0)
            input.Text = input.Text.Substring(0, input.TextLength - 1);
        else if (key >= Keys.A && key <= Keys.Z)
            input.AppendText(((char)('a' + (key - Keys.A))).ToString());
        else if (key >= Keys.D0 && key <= Keys.D9)
            input.AppendText(((char)('0' + (key - Keys.D0))).ToString());
        else if (key == Keys.Space)
            input.AppendText(" ");
    }

    void input_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Enter)
            return;
        e.SuppressKeyPress = true;
        RunInput();
    }

    void RunInput()
    {
        string command = input.Text.Trim();
        // While a command of the drawing waits for a point, a distance or a word, the line is its input.
        if (Document != null && Document.ActionUtility.IsWaiting)
        {
            AppendHistory(command);
            ResetInput(true);
            Document.ActionUtility.PostText(command);
            return;
        }
        if (command.Length == 0 || vdPrj == null)
            return;
        AppendHistory(command);
        ResetInput(true);
        // A closed drawing's document may stay selected here: only the workspace's active one counts.
        if (vdPrj.Commands[command] == null && Document != null && Document == vdPrj.ActiveDrawing)
            engine.ExecuteCommand(command);
        else
            vdPrj.Commands.CommandExecute(command);
    }
}
