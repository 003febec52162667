/*
 * A progress bar that draws itself: a black border, a fill proportional to Value over Maximum, and
 * centered text on top. Changing Text, the text color, ForeColor or Font invalidates the control
 * so it repaints.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

[ToolboxItem(false)]
public sealed class TextProgressBar : ProgressBar
{
	public TextProgressBar()
	{
        // With these styles all drawing goes through OnPaint, double-buffered to avoid flicker.
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
	}

	private string myText = string.Empty;
	private SolidBrush textBrush = new SolidBrush(Color.DarkRed);
	private SolidBrush barBrush = new SolidBrush(Color.White);
	private Pen borderPen = new Pen(Color.Black, 2);
	[EditorBrowsable(EditorBrowsableState.Always), Browsable(true)]
	public override string Text
	{
		get { return myText; }
		set
		{
			myText = value;
			Invalidate();
		}
	}

	public Color GetTextColor()
	{
		return textBrush.Color;
	}
	public void SetTextColor(Color col)
	{
		textBrush.Color = col;
		Invalidate();
	}

	public override Color ForeColor
	{
		get { return base.ForeColor; }
		set
		{
			base.ForeColor = value;
			// ForeColor also sets the bar fill color.
			barBrush.Color = value;
			Invalidate();
		}
	}
	[EditorBrowsable(EditorBrowsableState.Always), Browsable(true)]
	public override Font Font
	{
		get { return base.Font; }
		set
		{
			base.Font = value;
			Invalidate();
		}
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
		SizeF textSize = e.Graphics.MeasureString(Text, Font);
		// Centers the measured text in the control.
		PointF textLocation = new PointF(Size.Width / 2f - textSize.Width / 2f, Size.Height / 2f - textSize.Height / 2f);
		e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
		// The fill is inset 4 pixels and uses integer arithmetic. Example: Width 200, Value 50,
		// Maximum 100 gives (200 - 9) * 50 / 100 = 95 pixels.
		e.Graphics.FillRectangle(barBrush, 4, 4, (Width - 8 - 1) * Value / Maximum, Height - 8 - 1);
		e.Graphics.DrawString(Text, Font, textBrush, textLocation);
	}

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Code added by designer

    //Required by designer
    private System.ComponentModel.IContainer components;

    //NOTE: The following procedure is required by the Designer
    //      it can be modified using the Designer. Do not modify
    //      it using the code editor.
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

    #endregion
}
