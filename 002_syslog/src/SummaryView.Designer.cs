internal sealed class SummaryView : System.Windows.Forms.UserControl {
    /// <summary> 
    /// 필수 디자이너 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public SummaryView() {
        InitializeComponent();
    }

    /// <summary> 
    /// 사용 중인 모든 리소스를 정리합니다.
    /// </summary>
    /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region 구성 요소 디자이너에서 생성한 코드

    /// <summary> 
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
    /// </summary>
    private void InitializeComponent() {
        this.SummaryPanel = new Telerik.WinControls.UI.RadPanel();
        this.Row3FifthValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row2FifthValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row1FifthValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row3FifthCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row2FifthCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row1FifthCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row3ThirdValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row2ThirdValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row1ThirdValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row3ThirdCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row2ThirdCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row1ThirdCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row4ValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row4CaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row3SecondValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row2SecondValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row1SecondValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row3SecondCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row2SecondCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row1SecondCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row3ValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row2ValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row1ValueLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row3CaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row2CaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row1CaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.TitleLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row4SecondCaptionLabel = new Telerik.WinControls.UI.RadLabel();
        this.Row4SecondValueLabel = new Telerik.WinControls.UI.RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this.SummaryPanel)).BeginInit();
        this.SummaryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.Row3FifthValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2FifthValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1FifthValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3FifthCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2FifthCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1FifthCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3ThirdValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2ThirdValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1ThirdValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3ThirdCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2ThirdCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1ThirdCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row4ValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row4CaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3SecondValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2SecondValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1SecondValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3SecondCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2SecondCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1SecondCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3ValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2ValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1ValueLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3CaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2CaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1CaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TitleLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row4SecondCaptionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row4SecondValueLabel)).BeginInit();
        this.SuspendLayout();
        // 
        // SummaryPanel
        // 
        this.SummaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.SummaryPanel.Controls.Add(this.Row4SecondValueLabel);
        this.SummaryPanel.Controls.Add(this.Row4SecondCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row3FifthValueLabel);
        this.SummaryPanel.Controls.Add(this.Row2FifthValueLabel);
        this.SummaryPanel.Controls.Add(this.Row1FifthValueLabel);
        this.SummaryPanel.Controls.Add(this.Row3FifthCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row2FifthCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row1FifthCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row3ThirdValueLabel);
        this.SummaryPanel.Controls.Add(this.Row2ThirdValueLabel);
        this.SummaryPanel.Controls.Add(this.Row1ThirdValueLabel);
        this.SummaryPanel.Controls.Add(this.Row3ThirdCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row2ThirdCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row1ThirdCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row4ValueLabel);
        this.SummaryPanel.Controls.Add(this.Row4CaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row3SecondValueLabel);
        this.SummaryPanel.Controls.Add(this.Row2SecondValueLabel);
        this.SummaryPanel.Controls.Add(this.Row1SecondValueLabel);
        this.SummaryPanel.Controls.Add(this.Row3SecondCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row2SecondCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row1SecondCaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row3ValueLabel);
        this.SummaryPanel.Controls.Add(this.Row2ValueLabel);
        this.SummaryPanel.Controls.Add(this.Row1ValueLabel);
        this.SummaryPanel.Controls.Add(this.Row3CaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row2CaptionLabel);
        this.SummaryPanel.Controls.Add(this.Row1CaptionLabel);
        this.SummaryPanel.Location = new System.Drawing.Point(3, 13);
        this.SummaryPanel.Name = "ful";
        this.SummaryPanel.Size = new System.Drawing.Size(979, 125);
        this.SummaryPanel.TabIndex = 0;
        // 
        // Row3FifthValueLabel
        // 
        this.Row3FifthValueLabel.AutoSize = false;
        this.Row3FifthValueLabel.Location = new System.Drawing.Point(800, 70);
        this.Row3FifthValueLabel.Name = "fuz";
        this.Row3FifthValueLabel.Size = new System.Drawing.Size(145, 20);
        this.Row3FifthValueLabel.TabIndex = 34;
        this.Row3FifthValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row3FifthValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row3FifthValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row3FifthValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row2FifthValueLabel
        // 
        this.Row2FifthValueLabel.AutoSize = false;
        this.Row2FifthValueLabel.Location = new System.Drawing.Point(800, 43);
        this.Row2FifthValueLabel.Name = "fva";
        this.Row2FifthValueLabel.Size = new System.Drawing.Size(145, 20);
        this.Row2FifthValueLabel.TabIndex = 33;
        this.Row2FifthValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row2FifthValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row2FifthValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row2FifthValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row1FifthValueLabel
        // 
        this.Row1FifthValueLabel.AutoSize = false;
        this.Row1FifthValueLabel.Location = new System.Drawing.Point(800, 16);
        this.Row1FifthValueLabel.Name = "fvb";
        this.Row1FifthValueLabel.Size = new System.Drawing.Size(145, 20);
        this.Row1FifthValueLabel.TabIndex = 29;
        this.Row1FifthValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row1FifthValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row1FifthValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row1FifthValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row3FifthCaptionLabel
        // 
        this.Row3FifthCaptionLabel.AutoSize = false;
        this.Row3FifthCaptionLabel.Location = new System.Drawing.Point(660, 69);
        this.Row3FifthCaptionLabel.Name = "fvc";
        this.Row3FifthCaptionLabel.Size = new System.Drawing.Size(134, 21);
        this.Row3FifthCaptionLabel.TabIndex = 32;
        this.Row3FifthCaptionLabel.Text = "스마트 안테나";
        this.Row3FifthCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row2FifthCaptionLabel
        // 
        this.Row2FifthCaptionLabel.AutoSize = false;
        this.Row2FifthCaptionLabel.Location = new System.Drawing.Point(660, 42);
        this.Row2FifthCaptionLabel.Name = "fvd";
        this.Row2FifthCaptionLabel.Size = new System.Drawing.Size(134, 21);
        this.Row2FifthCaptionLabel.TabIndex = 31;
        this.Row2FifthCaptionLabel.Text = "무선 모드";
        this.Row2FifthCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row1FifthCaptionLabel
        // 
        this.Row1FifthCaptionLabel.AutoSize = false;
        this.Row1FifthCaptionLabel.Location = new System.Drawing.Point(660, 15);
        this.Row1FifthCaptionLabel.Name = "fve";
        this.Row1FifthCaptionLabel.Size = new System.Drawing.Size(134, 21);
        this.Row1FifthCaptionLabel.TabIndex = 30;
        this.Row1FifthCaptionLabel.Text = "송신 출력";
        this.Row1FifthCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row3ThirdValueLabel
        // 
        this.Row3ThirdValueLabel.AutoSize = false;
        this.Row3ThirdValueLabel.Location = new System.Drawing.Point(568, 70);
        this.Row3ThirdValueLabel.Name = "fvf";
        this.Row3ThirdValueLabel.Size = new System.Drawing.Size(82, 20);
        this.Row3ThirdValueLabel.TabIndex = 28;
        this.Row3ThirdValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row3ThirdValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row3ThirdValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row3ThirdValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row2ThirdValueLabel
        // 
        this.Row2ThirdValueLabel.AutoSize = false;
        this.Row2ThirdValueLabel.Location = new System.Drawing.Point(568, 43);
        this.Row2ThirdValueLabel.Name = "fvg";
        this.Row2ThirdValueLabel.Size = new System.Drawing.Size(82, 20);
        this.Row2ThirdValueLabel.TabIndex = 27;
        this.Row2ThirdValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row2ThirdValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row2ThirdValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row2ThirdValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row1ThirdValueLabel
        // 
        this.Row1ThirdValueLabel.AutoSize = false;
        this.Row1ThirdValueLabel.Location = new System.Drawing.Point(568, 16);
        this.Row1ThirdValueLabel.Name = "fvh";
        this.Row1ThirdValueLabel.Size = new System.Drawing.Size(82, 20);
        this.Row1ThirdValueLabel.TabIndex = 23;
        this.Row1ThirdValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row1ThirdValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row1ThirdValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row1ThirdValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row3ThirdCaptionLabel
        // 
        this.Row3ThirdCaptionLabel.AutoSize = false;
        this.Row3ThirdCaptionLabel.Location = new System.Drawing.Point(428, 69);
        this.Row3ThirdCaptionLabel.Name = "fvi";
        this.Row3ThirdCaptionLabel.Size = new System.Drawing.Size(134, 21);
        this.Row3ThirdCaptionLabel.TabIndex = 26;
        this.Row3ThirdCaptionLabel.Text = "RSSI";
        this.Row3ThirdCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row2ThirdCaptionLabel
        // 
        this.Row2ThirdCaptionLabel.AutoSize = false;
        this.Row2ThirdCaptionLabel.Location = new System.Drawing.Point(428, 42);
        this.Row2ThirdCaptionLabel.Name = "fvj";
        this.Row2ThirdCaptionLabel.Size = new System.Drawing.Size(134, 21);
        this.Row2ThirdCaptionLabel.TabIndex = 25;
        this.Row2ThirdCaptionLabel.Text = "주파수 간격";
        this.Row2ThirdCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row1ThirdCaptionLabel
        // 
        this.Row1ThirdCaptionLabel.AutoSize = false;
        this.Row1ThirdCaptionLabel.Location = new System.Drawing.Point(428, 15);
        this.Row1ThirdCaptionLabel.Name = "fvk";
        this.Row1ThirdCaptionLabel.Size = new System.Drawing.Size(134, 21);
        this.Row1ThirdCaptionLabel.TabIndex = 24;
        this.Row1ThirdCaptionLabel.Text = "네트워크-ID";
        this.Row1ThirdCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row4ValueLabel
        // 
        this.Row4ValueLabel.AutoSize = false;
        this.Row4ValueLabel.Location = new System.Drawing.Point(92, 97);
        this.Row4ValueLabel.Name = "fvl";
        this.Row4ValueLabel.Size = new System.Drawing.Size(52, 20);
        this.Row4ValueLabel.TabIndex = 22;
        this.Row4ValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row4ValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row4ValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row4ValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row4CaptionLabel
        // 
        this.Row4CaptionLabel.AutoSize = false;
        this.Row4CaptionLabel.Location = new System.Drawing.Point(14, 96);
        this.Row4CaptionLabel.Name = "fvm";
        this.Row4CaptionLabel.Size = new System.Drawing.Size(72, 21);
        this.Row4CaptionLabel.TabIndex = 21;
        this.Row4CaptionLabel.Text = "PPS(설정)";
        this.Row4CaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row3SecondValueLabel
        // 
        this.Row3SecondValueLabel.AutoSize = false;
        this.Row3SecondValueLabel.Location = new System.Drawing.Point(299, 70);
        this.Row3SecondValueLabel.Name = "fuv";
        this.Row3SecondValueLabel.Size = new System.Drawing.Size(122, 20);
        this.Row3SecondValueLabel.TabIndex = 20;
        this.Row3SecondValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row3SecondValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row3SecondValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row3SecondValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row2SecondValueLabel
        // 
        this.Row2SecondValueLabel.AutoSize = false;
        this.Row2SecondValueLabel.Location = new System.Drawing.Point(299, 43);
        this.Row2SecondValueLabel.Name = "fuw";
        this.Row2SecondValueLabel.Size = new System.Drawing.Size(122, 20);
        this.Row2SecondValueLabel.TabIndex = 19;
        this.Row2SecondValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row2SecondValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row2SecondValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row2SecondValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row1SecondValueLabel
        // 
        this.Row1SecondValueLabel.AutoSize = false;
        this.Row1SecondValueLabel.Location = new System.Drawing.Point(299, 16);
        this.Row1SecondValueLabel.Name = "fux";
        this.Row1SecondValueLabel.Size = new System.Drawing.Size(122, 20);
        this.Row1SecondValueLabel.TabIndex = 14;
        this.Row1SecondValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row1SecondValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row1SecondValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row1SecondValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row3SecondCaptionLabel
        // 
        this.Row3SecondCaptionLabel.AutoSize = false;
        this.Row3SecondCaptionLabel.Location = new System.Drawing.Point(140, 69);
        this.Row3SecondCaptionLabel.Name = "fup";
        this.Row3SecondCaptionLabel.Size = new System.Drawing.Size(153, 21);
        this.Row3SecondCaptionLabel.TabIndex = 18;
        this.Row3SecondCaptionLabel.Text = "세션 앵커 SSID";
        this.Row3SecondCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row2SecondCaptionLabel
        // 
        this.Row2SecondCaptionLabel.AutoSize = false;
        this.Row2SecondCaptionLabel.Location = new System.Drawing.Point(158, 42);
        this.Row2SecondCaptionLabel.Name = "fuq";
        this.Row2SecondCaptionLabel.Size = new System.Drawing.Size(135, 21);
        this.Row2SecondCaptionLabel.TabIndex = 17;
        this.Row2SecondCaptionLabel.Text = "Max 송신 전력";
        this.Row2SecondCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row1SecondCaptionLabel
        // 
        this.Row1SecondCaptionLabel.AutoSize = false;
        this.Row1SecondCaptionLabel.Location = new System.Drawing.Point(158, 15);
        this.Row1SecondCaptionLabel.Name = "fur";
        this.Row1SecondCaptionLabel.Size = new System.Drawing.Size(135, 21);
        this.Row1SecondCaptionLabel.TabIndex = 16;
        this.Row1SecondCaptionLabel.Text = "Max 무선 대역";
        this.Row1SecondCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row3ValueLabel
        // 
        this.Row3ValueLabel.AutoSize = false;
        this.Row3ValueLabel.Location = new System.Drawing.Point(92, 70);
        this.Row3ValueLabel.Name = "fus";
        this.Row3ValueLabel.Size = new System.Drawing.Size(52, 20);
        this.Row3ValueLabel.TabIndex = 15;
        this.Row3ValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row3ValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row3ValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row3ValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row2ValueLabel
        // 
        this.Row2ValueLabel.AutoSize = false;
        this.Row2ValueLabel.Location = new System.Drawing.Point(92, 43);
        this.Row2ValueLabel.Name = "fut";
        this.Row2ValueLabel.Size = new System.Drawing.Size(52, 20);
        this.Row2ValueLabel.TabIndex = 14;
        this.Row2ValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row2ValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row2ValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row2ValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row1ValueLabel
        // 
        this.Row1ValueLabel.AutoSize = false;
        this.Row1ValueLabel.Location = new System.Drawing.Point(92, 16);
        this.Row1ValueLabel.Name = "fuu";
        this.Row1ValueLabel.Size = new System.Drawing.Size(52, 20);
        this.Row1ValueLabel.TabIndex = 13;
        this.Row1ValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row1ValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row1ValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row1ValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row3CaptionLabel
        // 
        this.Row3CaptionLabel.AutoSize = false;
        this.Row3CaptionLabel.Location = new System.Drawing.Point(14, 69);
        this.Row3CaptionLabel.Name = "fum";
        this.Row3CaptionLabel.Size = new System.Drawing.Size(72, 21);
        this.Row3CaptionLabel.TabIndex = 12;
        this.Row3CaptionLabel.Text = "홉 ID";
        this.Row3CaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row2CaptionLabel
        // 
        this.Row2CaptionLabel.AutoSize = false;
        this.Row2CaptionLabel.Location = new System.Drawing.Point(14, 42);
        this.Row2CaptionLabel.Name = "fun";
        this.Row2CaptionLabel.Size = new System.Drawing.Size(72, 21);
        this.Row2CaptionLabel.TabIndex = 11;
        this.Row2CaptionLabel.Text = "망 분류";
        this.Row2CaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row1CaptionLabel
        // 
        this.Row1CaptionLabel.AutoSize = false;
        this.Row1CaptionLabel.Location = new System.Drawing.Point(14, 15);
        this.Row1CaptionLabel.Name = "fuo";
        this.Row1CaptionLabel.Size = new System.Drawing.Size(72, 21);
        this.Row1CaptionLabel.TabIndex = 10;
        this.Row1CaptionLabel.Text = "전송방식";
        this.Row1CaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // TitleLabel
        // 
        this.TitleLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.TitleLabel.Location = new System.Drawing.Point(17, 4);
        this.TitleLabel.Name = "Link Information";
        this.TitleLabel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.TitleLabel.Size = new System.Drawing.Size(115, 18);
        this.TitleLabel.TabIndex = 1;
        this.TitleLabel.Text = "Link Information";
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.TitleLabel.GetChildAt(0))))).Text = "Link Information";
        ((Telerik.WinControls.RadElement)(((Telerik.WinControls.UI.RadLabelElement)(this.TitleLabel.GetChildAt(0))))).Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
        ((Telerik.WinControls.Primitives.TextPrimitive)(this.TitleLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.Primitives.TextPrimitive)(this.TitleLabel.GetChildAt(0).GetChildAt(2).GetChildAt(1))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // Row4SecondCaptionLabel
        // 
        this.Row4SecondCaptionLabel.AutoSize = false;
        this.Row4SecondCaptionLabel.Location = new System.Drawing.Point(158, 96);
        this.Row4SecondCaptionLabel.Name = "fvo";
        this.Row4SecondCaptionLabel.Size = new System.Drawing.Size(135, 21);
        this.Row4SecondCaptionLabel.TabIndex = 35;
        this.Row4SecondCaptionLabel.Text = " (설정)ppm";
        this.Row4SecondCaptionLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // Row4SecondValueLabel
        // 
        this.Row4SecondValueLabel.AutoSize = false;
        this.Row4SecondValueLabel.Location = new System.Drawing.Point(299, 97);
        this.Row4SecondValueLabel.Name = "fvn";
        this.Row4SecondValueLabel.Size = new System.Drawing.Size(122, 20);
        this.Row4SecondValueLabel.TabIndex = 36;
        this.Row4SecondValueLabel.Text = "-";
        ((Telerik.WinControls.UI.RadLabelElement)(this.Row4SecondValueLabel.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        ((Telerik.WinControls.RadItem)(((Telerik.WinControls.UI.RadLabelElement)(this.Row4SecondValueLabel.GetChildAt(0))))).Text = "-";
        ((Telerik.WinControls.VisualElement)(((Telerik.WinControls.UI.RadLabelElement)(this.Row4SecondValueLabel.GetChildAt(0))))).Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        // 
        // RadioStatusPage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.TitleLabel);
        this.Controls.Add(this.SummaryPanel);
        this.Name = "RadioStatusPage";
        this.Size = new System.Drawing.Size(985, 141);
        ((System.ComponentModel.ISupportInitialize)(this.SummaryPanel)).EndInit();
        this.SummaryPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.Row3FifthValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2FifthValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1FifthValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3FifthCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2FifthCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1FifthCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3ThirdValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2ThirdValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1ThirdValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3ThirdCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2ThirdCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1ThirdCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row4ValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row4CaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3SecondValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2SecondValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1SecondValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3SecondCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2SecondCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1SecondCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3ValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2ValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1ValueLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row3CaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row2CaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row1CaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TitleLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row4SecondCaptionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.Row4SecondValueLabel)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private Telerik.WinControls.UI.RadPanel SummaryPanel;
    private Telerik.WinControls.UI.RadLabel Row3CaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row2CaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row1CaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row3SecondCaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row2SecondCaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row1SecondCaptionLabel;
    internal Telerik.WinControls.UI.RadLabel Row3ValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row2ValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row1ValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row3SecondValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row2SecondValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row1SecondValueLabel;
    internal Telerik.WinControls.UI.RadLabel TitleLabel;
    internal Telerik.WinControls.UI.RadLabel Row3FifthValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row2FifthValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row1FifthValueLabel;
    private Telerik.WinControls.UI.RadLabel Row3FifthCaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row2FifthCaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row1FifthCaptionLabel;
    internal Telerik.WinControls.UI.RadLabel Row3ThirdValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row2ThirdValueLabel;
    internal Telerik.WinControls.UI.RadLabel Row1ThirdValueLabel;
    private Telerik.WinControls.UI.RadLabel Row3ThirdCaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row2ThirdCaptionLabel;
    private Telerik.WinControls.UI.RadLabel Row1ThirdCaptionLabel;
    internal Telerik.WinControls.UI.RadLabel Row4ValueLabel;
    private Telerik.WinControls.UI.RadLabel Row4CaptionLabel;
    internal Telerik.WinControls.UI.RadLabel Row4SecondValueLabel;
    private Telerik.WinControls.UI.RadLabel Row4SecondCaptionLabel;

}
