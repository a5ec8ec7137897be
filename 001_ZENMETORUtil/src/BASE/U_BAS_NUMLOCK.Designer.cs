
namespace ZENMETOR.Util.BASE
{
    partial class U_BAS_NUMLOCK
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new POSc1Button();
            this.btnCancel = new POSc1Button();
            this.btnFinish = new POSc1Button();
            this.btn0 = new POSc1Button();
            this.btn05 = new POSc1Button();
            this.btn04 = new POSc1Button();
            this.btnClear = new POSc1Button();
            this.btn06 = new POSc1Button();
            this.btnClose = new POSc1Button();
            this.btn03 = new POSc1Button();
            this.btnEtc = new POSc1Button();
            this.btn07 = new POSc1Button();
            this.btn09 = new POSc1Button();
            this.btn02 = new POSc1Button();
            this.btn01 = new POSc1Button();
            this.btn08 = new POSc1Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.CImage = null;
            this.btnOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.IMGLOCK = true;
            this.btnOK.Location = new System.Drawing.Point(291, 195);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 186);
            this.btnOK.TabIndex = 40;
            this.btnOK.Tag = "5110";
            this.btnOK.TagEx = null;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btnCancel
            // 
            this.btnCancel.CImage = null;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IMGLOCK = true;
            this.btnCancel.Location = new System.Drawing.Point(3, 387);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(282, 90);
            this.btnCancel.TabIndex = 39;
            this.btnCancel.TagEx = null;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btnFinish
            // 
            this.btnFinish.CImage = null;
            this.btnFinish.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFinish.IMGLOCK = true;
            this.btnFinish.Location = new System.Drawing.Point(3, 483);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(282, 90);
            this.btnFinish.TabIndex = 38;
            this.btnFinish.TagEx = null;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn0
            // 
            this.btn0.CImage = null;
            this.btn0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn0.IMGLOCK = true;
            this.btn0.Location = new System.Drawing.Point(3, 291);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(90, 90);
            this.btn0.TabIndex = 25;
            this.btn0.TagEx = null;
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = true;
            this.btn0.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn05
            // 
            this.btn05.CImage = null;
            this.btn05.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn05.IMGLOCK = true;
            this.btn05.Location = new System.Drawing.Point(99, 99);
            this.btn05.Name = "btn05";
            this.btn05.Size = new System.Drawing.Size(90, 90);
            this.btn05.TabIndex = 32;
            this.btn05.TagEx = null;
            this.btn05.Text = "5";
            this.btn05.UseVisualStyleBackColor = true;
            this.btn05.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn04
            // 
            this.btn04.CImage = null;
            this.btn04.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn04.IMGLOCK = true;
            this.btn04.Location = new System.Drawing.Point(3, 99);
            this.btn04.Name = "btn04";
            this.btn04.Size = new System.Drawing.Size(90, 90);
            this.btn04.TabIndex = 31;
            this.btn04.TagEx = null;
            this.btn04.Text = "4";
            this.btn04.UseVisualStyleBackColor = true;
            this.btn04.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btnClear
            // 
            this.btnClear.CImage = null;
            this.btnClear.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.IMGLOCK = true;
            this.btnClear.Location = new System.Drawing.Point(99, 291);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 90);
            this.btnClear.TabIndex = 26;
            this.btnClear.TagEx = null;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn06
            // 
            this.btn06.CImage = null;
            this.btn06.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn06.IMGLOCK = true;
            this.btn06.Location = new System.Drawing.Point(195, 99);
            this.btn06.Name = "btn06";
            this.btn06.Size = new System.Drawing.Size(90, 90);
            this.btn06.TabIndex = 33;
            this.btn06.TagEx = null;
            this.btn06.Text = "6";
            this.btn06.UseVisualStyleBackColor = true;
            this.btn06.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btnClose
            // 
            this.btnClose.CImage = null;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.IMGLOCK = true;
            this.btnClose.Location = new System.Drawing.Point(291, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 186);
            this.btnClose.TabIndex = 37;
            this.btnClose.Tag = "1154";
            this.btnClose.TagEx = null;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn03
            // 
            this.btn03.CImage = null;
            this.btn03.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn03.IMGLOCK = true;
            this.btn03.Location = new System.Drawing.Point(195, 195);
            this.btn03.Name = "btn03";
            this.btn03.Size = new System.Drawing.Size(90, 90);
            this.btn03.TabIndex = 30;
            this.btn03.TagEx = null;
            this.btn03.Text = "3";
            this.btn03.UseVisualStyleBackColor = true;
            this.btn03.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btnEtc
            // 
            this.btnEtc.CImage = null;
            this.btnEtc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEtc.IMGLOCK = true;
            this.btnEtc.Location = new System.Drawing.Point(195, 291);
            this.btnEtc.Name = "btnEtc";
            this.btnEtc.Size = new System.Drawing.Size(90, 90);
            this.btnEtc.TabIndex = 27;
            this.btnEtc.TagEx = null;
            this.btnEtc.Text = "00";
            this.btnEtc.UseVisualStyleBackColor = true;
            this.btnEtc.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn07
            // 
            this.btn07.CImage = null;
            this.btn07.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn07.IMGLOCK = true;
            this.btn07.Location = new System.Drawing.Point(3, 3);
            this.btn07.Name = "btn07";
            this.btn07.Size = new System.Drawing.Size(90, 90);
            this.btn07.TabIndex = 34;
            this.btn07.TagEx = null;
            this.btn07.Text = "7";
            this.btn07.UseVisualStyleBackColor = true;
            this.btn07.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn09
            // 
            this.btn09.CImage = null;
            this.btn09.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn09.IMGLOCK = true;
            this.btn09.Location = new System.Drawing.Point(195, 3);
            this.btn09.Name = "btn09";
            this.btn09.Size = new System.Drawing.Size(90, 90);
            this.btn09.TabIndex = 36;
            this.btn09.TagEx = null;
            this.btn09.Text = "9";
            this.btn09.UseVisualStyleBackColor = true;
            this.btn09.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn02
            // 
            this.btn02.CImage = null;
            this.btn02.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn02.IMGLOCK = true;
            this.btn02.Location = new System.Drawing.Point(99, 195);
            this.btn02.Name = "btn02";
            this.btn02.Size = new System.Drawing.Size(90, 90);
            this.btn02.TabIndex = 29;
            this.btn02.TagEx = null;
            this.btn02.Text = "2";
            this.btn02.UseVisualStyleBackColor = true;
            this.btn02.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn01
            // 
            this.btn01.CImage = null;
            this.btn01.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn01.IMGLOCK = true;
            this.btn01.Location = new System.Drawing.Point(3, 195);
            this.btn01.Name = "btn01";
            this.btn01.Size = new System.Drawing.Size(90, 90);
            this.btn01.TabIndex = 28;
            this.btn01.TagEx = null;
            this.btn01.Text = "1";
            this.btn01.UseVisualStyleBackColor = true;
            this.btn01.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // btn08
            // 
            this.btn08.CImage = null;
            this.btn08.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn08.IMGLOCK = true;
            this.btn08.Location = new System.Drawing.Point(99, 3);
            this.btn08.Name = "btn08";
            this.btn08.Size = new System.Drawing.Size(90, 90);
            this.btn08.TabIndex = 35;
            this.btn08.TagEx = null;
            this.btn08.Text = "8";
            this.btn08.UseVisualStyleBackColor = true;
            this.btn08.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // U_BAS_NUMLOCK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btn0);
            this.Controls.Add(this.btn05);
            this.Controls.Add(this.btn04);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btn06);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btn03);
            this.Controls.Add(this.btnEtc);
            this.Controls.Add(this.btn07);
            this.Controls.Add(this.btn09);
            this.Controls.Add(this.btn02);
            this.Controls.Add(this.btn01);
            this.Controls.Add(this.btn08);
            this.Name = "U_BAS_NUMLOCK";
            this.Size = new System.Drawing.Size(383, 575);
            this.ResumeLayout(false);

        }

        #endregion
        private POSc1Button btnFinish;
        private POSc1Button btn0;
        private POSc1Button btn05;
        private POSc1Button btn04;
        private POSc1Button btnClear;
        private POSc1Button btn06;
        private POSc1Button btnClose;
        private POSc1Button btn03;
        private POSc1Button btnEtc;
        private POSc1Button btn07;
        private POSc1Button btn09;
        private POSc1Button btn02;
        private POSc1Button btn01;
        private POSc1Button btn08;
        private POSc1Button btnCancel;
        private POSc1Button btnOK;
    }
}
