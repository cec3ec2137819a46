namespace LANNOTRA
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;    
    
    partial class DILatchCtrl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbLoLatchDI = new System.Windows.Forms.Label();
            this.lbHiLatchDI = new System.Windows.Forms.Label();
            this.btnClrLatch = new System.Windows.Forms.Button();       
            this.SuspendLayout();
            // 
            // lbLoLatchDI
            // 
            this.lbLoLatchDI.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLoLatchDI.Location = new System.Drawing.Point(20, 166);
            this.lbLoLatchDI.Name = "lbLoLatchDI";
            this.lbLoLatchDI.Size = new System.Drawing.Size(94, 19);
            this.lbLoLatchDI.Text = "Low Latch";
            // 
            // lbHiLatchDI
            // 
            this.lbHiLatchDI.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHiLatchDI.Location = new System.Drawing.Point(20, 10);
            this.lbHiLatchDI.Name = "lbHiLatchDI";
            this.lbHiLatchDI.Size = new System.Drawing.Size(94, 19);
            this.lbHiLatchDI.Text = "High Latch";
            // 
            // btnClrLatch
            // 
            this.btnClrLatch.Location = new System.Drawing.Point(20, 247);
            this.btnClrLatch.Name = "btnClrLatch";
            this.btnClrLatch.Size = new System.Drawing.Size(117, 24);
            this.btnClrLatch.TabIndex = 111;
            this.btnClrLatch.Text = "Clear DI Latch";
            this.btnClrLatch.Click += new System.EventHandler(this.btnClrLatch_Click);
            // 
            // DILatchCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lbLoLatchDI);
            this.Controls.Add(this.lbHiLatchDI);
            this.Controls.Add(this.btnClrLatch);
            this.Name = "DILatchCtrl";
            this.Size = new System.Drawing.Size(561, 291);
            this.ResumeLayout(false);

        }

        #endregion       

        private Label lbLoLatchDI;
        private Label lbHiLatchDI;
        private Button btnClrLatch;        
    }
}
