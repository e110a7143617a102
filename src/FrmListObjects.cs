/*
 * Builds a scrolling list of buttons for one kind of record held by the parent Form1. The Option
 * passed to the constructor selects people, tournées, vehicles, activities or presence types. Each
 * button's Name encodes "Option|index". A click decodes that name and opens the matching editor
 * form modally for the record at that index, passing 1 as its mode.
 */
using System;
using System.Windows.Forms;

namespace PelraLio
{
    public class FrmListObjects : Form
    {
        private Form1 frmParent;
        private System.Windows.Forms.FlowLayoutPanel FLPList;
        /// <summary>
        /// Fixed at 99 slots; the fill methods index it directly by record position.
        /// </summary>
        internal System.Windows.Forms.Button[] BTList = new System.Windows.Forms.Button[99];
        /// <summary>
        /// Chosen by the caller: 0 people, 1 tournées, 2 vehicles, 3 activities, 4 presence types.
        /// </summary>
        private int Option;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.FLPList = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // FLPList
            // 
            this.FLPList.AutoScroll = true;
            this.FLPList.Location = new System.Drawing.Point(12, 12);
            this.FLPList.Name = "FLPList";
            this.FLPList.Size = new System.Drawing.Size(360, 540);
            this.FLPList.TabIndex = 0;
            // 
            // FrmListObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(384, 564);
            this.Controls.Add(this.FLPList);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 600);
            this.Name = "FrmListObjects";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Modification";
            this.Load += new System.EventHandler(this.FrmListObjects_Load);
            this.ResumeLayout(false);
        }

        public FrmListObjects(Form1 frmParent, int Option)
        {
            InitializeComponent();
            this.Option = Option;
            this.frmParent = frmParent;
        }

        /// <summary>
        /// Fills the list once on load; the list is not rebuilt here after an editor closes.
        /// </summary>
        private void FrmListObjects_Load(object sender, EventArgs e)
        {
            switch (this.Option)
            {
                case 0:
                    //PPL Listing
                    FnFillPPL();
                    break;
                case 1:
                    FnFillTournee();
                    break;
                case 2:
                    FnFillVehicule();
                    break;
                case 3:
                    FnFillActivity();
                    break;
                case 4:
                    FnFillTypePresence();
                    break;

                // Any other Option leaves the list empty.
                default:
                    break;
            }
        }

        /// <summary>
        /// Adds one button per record, from index 0 to NbrPPL - 1, labelled "ID : first name last
        /// name".
        /// </summary>
        private void FnFillPPL()
        {
            for (int i = 0; i < frmParent.NbrPPL; i++)
            {
                this.BTList[i] = new System.Windows.Forms.Button();
                // Width is 25 pixels less than the panel, so buttons stack one per row beside the
                // scrollbar.
                this.BTList[i].Size = new System.Drawing.Size(this.FLPList.Width - 25, 20);
                // For example, record 7 under Option 0 is named "0|7"; FrmListObjects_Click relies
                // on this format.
                this.BTList[i].Name = this.Option.ToString() + "|" + i.ToString();
                this.BTList[i].Text = frmParent.myPPL[i].ID + " : " + frmParent.myPPL[i].PNom + " " + frmParent.myPPL[i].Nom;
                this.BTList[i].Click += new System.EventHandler(this.FrmListObjects_Click);
                this.FLPList.Controls.Add(this.BTList[i]);
            }
        }

        /// <summary>
        /// The same handler serves all five lists; the list kind is read back from the name rather
        /// than from this.Option.
        /// </summary>
        private void FrmListObjects_Click(object sender, EventArgs e)
        {
            String BTNAME = ((System.Windows.Forms.Button)sender).Name;
            // Part 0 of the split name gives the list kind and part 1 gives the record index;
            // "2|5" opens vehicle 5.
            int Opt=int.Parse(BTNAME.Split(new char[] { '|' })[0]);
            int Button = int.Parse(((System.Windows.Forms.Button)sender).Name.Split(new char[] { '|' })[1]);

            //ouvrir le form correspondant
            switch (Opt)
            {
                case 0:
                    // Each editor receives the parent, mode 1, the record index and this list
                    // form; ShowDialog blocks until the editor closes.
                    FrmPPL myFrmPPL = new FrmPPL(frmParent, 1, Button, this);
                    myFrmPPL.ShowDialog();
                    break;

                case 1:
                    FrmTournee myFrmTournee = new FrmTournee(frmParent, 1, Button, this);
                    myFrmTournee.ShowDialog();
                    break;

                case 2:
                    FrmVehicule myFrmVehicule = new FrmVehicule(frmParent, 1, Button, this);
                    myFrmVehicule.ShowDialog();
                    break;

                case 3:
                    FrmActivity myFrmActivity = new FrmActivity(frmParent, 1, Button, this);
                    myFrmActivity.ShowDialog();
                    break;

                case 4:
                    FrmTypePresence myFrmTypePresence = new FrmTypePresence(frmParent, 1, Button, this);
                    myFrmTypePresence.ShowDialog();
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Same pattern as FnFillPPL, labelled "ID : name" from myTournee, for NbrTournee records.
        /// </summary>
        private void FnFillTournee()
        {
            for (int i = 0; i < frmParent.NbrTournee; i++)
            {
                this.BTList[i] = new System.Windows.Forms.Button();
                this.BTList[i].Size = new System.Drawing.Size(this.FLPList.Width - 25, 20);
                this.BTList[i].Name = this.Option.ToString() + "|" + i.ToString();
                this.BTList[i].Text = frmParent.myTournee[i].ID + " : " +
                                      frmParent.myTournee[i].Nom;                                     
                this.BTList[i].Click += new System.EventHandler(this.FrmListObjects_Click);
                this.FLPList.Controls.Add(this.BTList[i]);
            }
        }

        /// <summary>
        /// Labelled "number : plate" from myVehicule, for NbrVehicule records.
        /// </summary>
        private void FnFillVehicule()
        {
            for (int i = 0; i < frmParent.NbrVehicule; i++)
            {
                this.BTList[i] = new System.Windows.Forms.Button();
                this.BTList[i].Size = new System.Drawing.Size(this.FLPList.Width - 25, 20);
                this.BTList[i].Name = this.Option.ToString() + "|" + i.ToString();
                
                this.BTList[i].Text = frmParent.myVehicule[i].Numéro + " : " +
                                      frmParent.myVehicule[i].Plaque;
                this.BTList[i].Click += new System.EventHandler(this.FrmListObjects_Click);
                this.FLPList.Controls.Add(this.BTList[i]);
            }
        }

        /// <summary>
        /// Labelled "name : description" from myAct, for NbrAct records.
        /// </summary>
        private void FnFillActivity()
        {
            for (int i = 0; i < frmParent.NbrAct; i++)
            {
                this.BTList[i] = new System.Windows.Forms.Button();
                this.BTList[i].Size = new System.Drawing.Size(this.FLPList.Width - 25, 20);
                this.BTList[i].Name = this.Option.ToString() + "|" + i.ToString();
                this.BTList[i].Text = frmParent.myAct[i].Nom + " : " +
                                      frmParent.myAct[i].Desc;
                this.BTList[i].Click += new System.EventHandler(this.FrmListObjects_Click);
                this.FLPList.Controls.Add(this.BTList[i]);
            }
        }

        /// <summary>
        /// Labelled "name : description" from myTPres, for NbrTPres records.
        /// </summary>
        private void FnFillTypePresence()
        {
            for (int i = 0; i < frmParent.NbrTPres; i++)
            {
                this.BTList[i] = new System.Windows.Forms.Button();
                this.BTList[i].Size = new System.Drawing.Size(this.FLPList.Width - 25, 20);
                this.BTList[i].Name = this.Option.ToString() + "|" + i.ToString();
                this.BTList[i].Text = frmParent.myTPres[i].Nom + " : " +
                                      frmParent.myTPres[i].Desc;
                this.BTList[i].Click += new System.EventHandler(this.FrmListObjects_Click);
                this.FLPList.Controls.Add(this.BTList[i]);
            }
        }
    }
}
