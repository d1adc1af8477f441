/*
 * Deletion confirmation dialog: Yes, No and Cancel buttons close it through their DialogResult,
 * and callers read ApplyToAll from the checkbox afterward. The constructor runs
 * InitializeComponent before setting the workspace icon and translated title.
 */
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using AldaVio.Translation;

namespace AldaVio;

public partial class frmValidateDeletion : XtraForm
{
	/// <summary>
	/// Backed by the layout label item lblMessage, not the bold lblWarningMessage label.
	/// </summary>
	public string MessageText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return lblMessage.Text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			lblMessage.Text = value;
		}
	}

	public bool ApplyToAll
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return chkApplyToAll.Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			chkApplyToAll.Checked = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public frmValidateDeletion(Workspace ws)
	{
		InitializeComponent();
		workspace = ws;
		Icon = ws.ProgramIcon;
		Text = xlate.TR("(*$*Dictionary$*)[#Warning#]");
		xlate.xLateForm(this);
	}
}
