/*
 * Runs the licence dialog that decides whether the parent Form1 runs registered, in demo mode, or
 * neither. On load it reads the C: volume serial into HD and shows it as the client code. If a
 * saved licence file exists it is checked against that serial and the stored date, and the form
 * closes itself when the licence is valid. Otherwise the user types a full licence code or starts
 * a demo. A demo is allowed only when a remote check finds no record for this machine; the new
 * licence file is then uploaded so the same machine cannot start a second demo. Results reach the
 * parent through its registered and demo flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Text;

namespace PelraLio
{
    public class FrmLicence : Form
    {
        
        private System.Windows.Forms.LinkLabel LBLFaq;
        private System.Windows.Forms.LinkLabel LinkMail;
        private System.Windows.Forms.LinkLabel LinkSite;
        private System.Windows.Forms.TextBox TXTBCodeClient;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TXTBOwner;
        private System.Windows.Forms.TextBox TXTBLicence;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTCancel;
        private System.Windows.Forms.Label LBLDemo;
        private System.Windows.Forms.Button BTDemo;
        private System.Windows.Forms.Button BTBuy;


        /// <summary>
        /// Volume serial of drive C:, set in FrmLicence_Load; it stays null if the WMI query fails.
        /// Every licence computation and file check keys on it.
        /// </summary>
        string HD;
        /// <summary>
        /// ValUser to ValLic hold the four strings read back by FnLoadLic, in the order FnSaveLic
        /// writes them.
        /// </summary>
        protected string ValUser;
        protected string ValHD;
        protected string ValYYYYMMDD;
        protected string ValLic;
        Form1 frmParent;
        /// <summary>
        /// Set to the response body by both network probes, but nothing in this file reads it
        /// afterwards.
        /// </summary>
        private string WebLicence;


        //****************************************Constructor
        public FrmLicence(Form1 frmParent)
        {            
            // frmParent must not be null, because almost every method reads its date, hashing
            // helper or flags.
            InitializeComponent();
            this.frmParent = frmParent;
        }

        //***************** Buttons

        private void BTCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTOK_Click(object sender, EventArgs e)
        {
            // check si licence ok
            this.FnCheckLicenseBTOK();
        }

        /// <summary>
        /// Starts a demo only if the probe server answers and FnCheckOnlineFile finds no record for
        /// this serial; either failure shows a message and changes nothing.
        /// </summary>
        private void BTDemo_Click(object sender, EventArgs e)
        {
            if (FnCheckInternet())
            {
                if (!FnCheckOnlineFile())
                {
                    // Fills the licence box with the demo code for today's reference date, so
                    // FnCheckLicenseBTOK takes its demo branch, writes lic.reg and closes the
                    // form.
                    this.TXTBLicence.Text = this.FnCalculLicenceDemo(this.HD, this.frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                    FnCheckLicenseBTOK();
                    // Must come after the save, because it uploads the lic.reg just written; that
                    // upload is the record FnCheckOnlineFile later finds for this machine.
                    FnUploadLic();
                }
                else { MessageBox.Show("Le programme a déjà été installé comme version de démonstration sur cette machine.\r\n Veuillez nous contacter : info@vendor.example ", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else { MessageBox.Show("Veuillez vérifier votre connexion internet", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Checks the typed code against today's full code first and today's demo code second;
        /// either match rewrites lic.reg with today's date and closes the dialog. A code from
        /// another day only matches here if that day's date is used again.
        /// </summary>
        protected void FnCheckLicenseBTOK()
        {
            if (this.TXTBLicence.Text == this.FnCalculLicence(this.HD, this.frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd")))
            {
                this.FnSaveLic();
                frmParent.registered = true;
                MessageBox.Show("Programme enregistré", "Merci", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else if (this.TXTBLicence.Text == this.FnCalculLicenceDemo(this.HD, this.frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd")))

            {
                this.FnSaveLic();
                frmParent.registered = false;
                frmParent.demo = true;
                MessageBox.Show("Programme démo enregistré pour 30 jours.", "Merci", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else { MessageBox.Show("License incorrecte", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        /// <summary>
        /// The full licence depends only on the hashed serial and a number derived from the date,
        /// so the same machine and day always give the same code.
        /// </summary>
        protected string FnCalculLicence(string h, string YYYYMMDD)
        {
            string lic = string.Empty;
            // For 20240315: 2024 * 2024 = 4,096,576, month * day = 3 * 15 = 45, so val =
            // 184,345,920.
            int val = int.Parse(YYYYMMDD.Substring(0, 4)) * int.Parse(YYYYMMDD.Substring(0, 4)) * (int.Parse(YYYYMMDD.Substring(4, 2)) * int.Parse(YYYYMMDD.Substring(6, 2)));
            // Hashes the fixed prefix, the HD field and val, then keeps the 8 characters starting
            // at index 2.
            lic = frmParent.EncrypterMD5("PelraLio" + HD + val.ToString()).Substring(2, 8);
            return lic;
        }
        /// <summary>
        /// Same date number and hash input as FnCalculLicence; only the slice of the hash differs.
        /// </summary>
        protected string FnCalculLicenceDemo(string h, string YYYYMMDD)
        {
            string lic = string.Empty;
            int val = int.Parse(YYYYMMDD.Substring(0, 4)) * int.Parse(YYYYMMDD.Substring(0, 4)) * (int.Parse(YYYYMMDD.Substring(4, 2)) * int.Parse(YYYYMMDD.Substring(6, 2)));
            // Takes 8 characters from index 10, so a demo code never equals the full code unless
            // the two slices of the hash happen to match.
            lic = frmParent.EncrypterMD5("PelraLio" + HD + val.ToString()).Substring(10, 8);
            return lic;
        }

        /// <summary>
        /// Returns true when a request for a resource named by this serial succeeds, meaning a demo
        /// was already registered. Any exception, including a missing resource or no connection,
        /// returns false.
        /// </summary>
        private bool FnCheckOnlineFile()
        {
            try
            {
                string url = "http://client.vendor.example/reg/app/" + this.HD;
                Uri myUri = new Uri(url);
                WebRequest wr = WebRequest.Create(myUri);
                WebResponse ws = wr.GetResponse();
                Stream WStr = ws.GetResponseStream();
                StreamReader SR = new StreamReader(WStr);

                WebLicence = SR.ReadToEnd();
                SR.Close();
            }
            catch (System.Exception) { return false; }

            // Reached only when the request and read finished without an exception; the body
            // content is not examined.
            return true;
        }

        /// <summary>
        /// Reachability probe: true if a fixed resource on the licence server can be fetched, false
        /// on any exception.
        /// </summary>
        private bool FnCheckInternet()
        {
            try
            {
                string url = "http://client.vendor.example/reg/app/valid";
                Uri myUri = new Uri(url);
                WebRequest wr = WebRequest.Create(myUri);
                WebResponse ws = wr.GetResponse();
                Stream WStr = ws.GetResponseStream();
                StreamReader SR = new StreamReader(WStr);

                WebLicence = SR.ReadToEnd();
                SR.Close();
            }
            catch (System.Exception) { return false; }
            return true;
        }


        // CHARGEMENT DES INFORMATIONS - CODE CLIENT VERIF LICENCE
        private void FrmLicence_Load(object sender, EventArgs e)
        {
            //** get user Windows
            TXTBOwner.Text = SystemInformation.UserName.ToString(); ;
            //*** get HD vol
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            // A WMI failure is swallowed, leaving HD unset and the client code box empty.
            try
            {
                disk.Get();
                HD = disk["VolumeSerialNumber"].ToString();
            }
            catch (Exception)
            {
            }

            this.TXTBCodeClient.Text = HD;
            // Runs after HD is known; with a valid saved licence it closes the form during Load.
            this.FnValidateLic();
        }

        /// <summary>
        /// Sends data\control\lic.reg over FTP under a file name equal to the serial. On any
        /// failure it shows the error, deletes the local licence file and closes the parent form,
        /// so no demo is left on this machine without the server copy.
        /// </summary>
        private void FnUploadLic()
        {
            try
            {
                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create("ftp://ftp.vendor.example/app/" + HD);
                ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                ftpRequest.Credentials = new NetworkCredential("REG_USER_PLACEHOLDER", "REG_PASSWORD_PLACEHOLDER");

                StreamReader sourceStream = new StreamReader("data\\control\\lic.reg");
                // The file is read as text and re-encoded as UTF-8; ContentLength is set from that
                // byte count.
                byte[] fileContents = Encoding.UTF8.GetBytes(sourceStream.ReadToEnd());
                sourceStream.Close();
                ftpRequest.ContentLength = fileContents.Length;

                Stream requestStream = ftpRequest.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);
                requestStream.Close();

                FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();
                response.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Erreur pendant l'enregistrement, veuillez vérifier votre connexion internet\r\n" + ex.ToString());
                FileInfo fi = new FileInfo("data\\control\\lic.reg");
                fi.Delete();
                frmParent.Close();
            }
        }

        //*************** GESTION DE LICENCE
        protected void FnSaveLic()
        {

            // FileMode.Create overwrites any previous licence file.
            FileStream SaveLic = new FileStream("data\\control\\lic.reg", FileMode.Create);
            BinaryWriter bw = new BinaryWriter((Stream)SaveLic);
            try
            {
                // BinaryWriter stores each string with a length prefix; FnLoadLic must read the
                // four fields in this same order: owner, hashed serial, date, licence code.
                bw.Write(this.TXTBOwner.Text); //propriétaire 
                bw.Write(frmParent.EncrypterMD5(this.HD));//code client
                bw.Write(this.frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd")); //date YYYYMMDD
                bw.Write(this.TXTBLicence.Text);//license
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Erreur lors de l'écriture des données de license\r\n" + e.ToString(), "Erreur",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    StreamWriter w = File.AppendText("data\\errors.log");
                    w.WriteLine("*******************************************************************************************************************************");
                    w.WriteLine(this.frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                    w.WriteLine(e.ToString());
                    w.Close();
                }
                catch (System.Exception eT)
                {
                    MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n" + eT.Message, "Erreur", MessageBoxButtons.OK);
                }
            }
            finally
            {
                // The writer is closed in finally so the file handle is released even after a
                // write error.
                bw.Close();
            }
        }

        /// <summary>
        /// Returns 0 when all four fields were read into the Val* fields and 1 when reading failed;
        /// the error is shown and appended to data\errors.log.
        /// </summary>
        protected int FnLoadLic()
        {
            int ret = 0;
            FileStream LoadLic = new FileStream("data\\control\\lic.reg", FileMode.Open);
            BinaryReader br = new BinaryReader((Stream)LoadLic);
            try
            {
                this.ValUser = br.ReadString(); //Utilisateur
                this.ValHD = br.ReadString();//HardDisk
                this.ValYYYYMMDD = br.ReadString();//date YYYYMMDD
                this.ValLic = br.ReadString();//license
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Erreur lors de la lecture des données de license", "Erreur",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A truncated or malformed file ends up here, and FnValidateLic then treats the
                // licence as absent.
                ret = 1;
                try
                {
                    StreamWriter w = File.AppendText(".\\data\\errors.log");
                    w.WriteLine("*******************************************************************************************************************************");
                    w.WriteLine(this.frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                    w.WriteLine(e.ToString());
                    w.Close();
                }
                catch (System.Exception eT)
                {
                    MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n" + eT.Message, "Erreur", MessageBoxButtons.OK);
                }
            }
            finally
            {
                br.Close();
            }
            return ret;
        }

        /// <summary>
        /// Only runs when lic.reg exists. The hashed current serial must equal the stored one. The
        /// stored code is then recomputed from the stored date, not today's, so a licence stays
        /// valid on later days. A full match closes the form as registered. A demo match is subject
        /// to the expiry check.
        /// </summary>
        protected void FnValidateLic()
        {
            FileInfo fi = new FileInfo("data\\control\\lic.reg");
            if (fi.Exists)
            {
                int load = this.FnLoadLic();
                if (load == 0)
                {
                    // The file stores the hash of the serial, not the serial itself, so the
                    // comparison is made on hashes.
                    if (frmParent.EncrypterMD5(this.HD) == this.ValHD)
                    {
                        if (this.ValLic == this.FnCalculLicence(this.HD, this.ValYYYYMMDD))
                        {
                            frmParent.demo = false;
                            frmParent.registered = true;
                            this.Close();
                        }
                        else if (this.ValLic == this.FnCalculLicenceDemo(this.HD, this.ValYYYYMMDD))
                        {
                            // Both dates are rebuilt from their yyyyMMdd strings so the comparison
                            // works on whole days.
                            string d = this.frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd");
                            DateTime Date = new DateTime(int.Parse(d.Substring(0, 4)), int.Parse(d.Substring(4, 2)), int.Parse(d.Substring(6, 2)));
                            DateTime ValDate = new DateTime(int.Parse(this.ValYYYYMMDD.Substring(0, 4)), int.Parse(this.ValYYYYMMDD.Substring(4, 2)), int.Parse(this.ValYYYYMMDD.Substring(6, 2)));
                            // Example: saved 20240301 gives a limit of 20240322. The reference
                            // date 20240322 still passes, and 20240323 is expired.
                            ValDate = ValDate.AddDays(21);
                            // On expiry both flags are cleared and the form stays open so a full
                            // code can be entered.
                            if (Date.CompareTo(ValDate) > 0) { frmParent.demo = false; frmParent.registered = false; MessageBox.Show("License DEMO expirée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                            else { frmParent.registered = false; frmParent.demo = true; this.Close(); }
                        }
                        else { MessageBox.Show("Licence incorrecte : licence incohérente : " + HD + " " + ValYYYYMMDD, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    }
                    else { MessageBox.Show("Licence incorrecte : code client différent du pc", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
            }
        }

        private void LinkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with the link text opens it with the shell's default handler, such as
            // the browser or mail client.
            System.Diagnostics.Process.Start(this.LinkSite.Text);
        }

        private void LBLFaq_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/?page_id=97");
        }

        private void LinkMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(this.LinkMail.Text);
        }

        private void BTBuy_Click(object sender, EventArgs e)
        {
            // The PDF is opened through the parent's helper.
            frmParent.FnOpenPdf("PelraLio.pdf");
        }

        #region form component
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

        private void InitializeComponent()
        {
            this.LBLFaq = new System.Windows.Forms.LinkLabel();
            this.LinkMail = new System.Windows.Forms.LinkLabel();
            this.LinkSite = new System.Windows.Forms.LinkLabel();
            this.TXTBCodeClient = new System.Windows.Forms.TextBox();
            this.BTOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TXTBOwner = new System.Windows.Forms.TextBox();
            this.TXTBLicence = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BTCancel = new System.Windows.Forms.Button();
            this.LBLDemo = new System.Windows.Forms.Label();
            this.BTDemo = new System.Windows.Forms.Button();
            this.BTBuy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBLFaq
            // 
            this.LBLFaq.AutoSize = true;
            this.LBLFaq.Location = new System.Drawing.Point(18, 313);
            this.LBLFaq.Name = "LBLFaq";
            this.LBLFaq.Size = new System.Drawing.Size(28, 13);
            this.LBLFaq.TabIndex = 24;
            this.LBLFaq.TabStop = true;
            this.LBLFaq.Text = "FAQ";
            this.LBLFaq.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LBLFaq_LinkClicked);
            // 
            // LinkMail
            // 
            this.LinkMail.AutoSize = true;
            this.LinkMail.Location = new System.Drawing.Point(18, 267);
            this.LinkMail.Name = "LinkMail";
            this.LinkMail.Size = new System.Drawing.Size(93, 13);
            this.LinkMail.TabIndex = 23;
            this.LinkMail.TabStop = true;
            this.LinkMail.Text = "info@vendor.example";
            this.LinkMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkMail_LinkClicked);
            // 
            // LinkSite
            // 
            this.LinkSite.AutoSize = true;
            this.LinkSite.Location = new System.Drawing.Point(18, 290);
            this.LinkSite.Name = "LinkSite";
            this.LinkSite.Size = new System.Drawing.Size(123, 13);
            this.LinkSite.TabIndex = 22;
            this.LinkSite.TabStop = true;
            this.LinkSite.Text = "http://www.vendor.example";
            this.LinkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkSite_LinkClicked);
            // 
            // TXTBCodeClient
            // 
            this.TXTBCodeClient.ForeColor = System.Drawing.Color.DarkRed;
            this.TXTBCodeClient.Location = new System.Drawing.Point(148, 82);
            this.TXTBCodeClient.Name = "TXTBCodeClient";
            this.TXTBCodeClient.ReadOnly = true;
            this.TXTBCodeClient.Size = new System.Drawing.Size(202, 20);
            this.TXTBCodeClient.TabIndex = 21;
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(204, 313);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(112, 32);
            this.BTOK.TabIndex = 19;
            this.BTOK.Text = "Enregistrer";
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 32);
            this.label1.TabIndex = 17;
            this.label1.Text = "Nom :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TXTBOwner
            // 
            this.TXTBOwner.Location = new System.Drawing.Point(148, 35);
            this.TXTBOwner.Name = "TXTBOwner";
            this.TXTBOwner.Size = new System.Drawing.Size(208, 20);
            this.TXTBOwner.TabIndex = 13;
            // 
            // TXTBLicence
            // 
            this.TXTBLicence.Location = new System.Drawing.Point(148, 121);
            this.TXTBLicence.Name = "TXTBLicence";
            this.TXTBLicence.Size = new System.Drawing.Size(208, 20);
            this.TXTBLicence.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 32);
            this.label3.TabIndex = 16;
            this.label3.Text = "Code Client:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 32);
            this.label2.TabIndex = 15;
            this.label2.Text = "Licence :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BTCancel
            // 
            this.BTCancel.Location = new System.Drawing.Point(322, 313);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(112, 32);
            this.BTCancel.TabIndex = 20;
            this.BTCancel.Text = "Quitter";
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // LBLDemo
            // 
            this.LBLDemo.AutoSize = true;
            this.LBLDemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLDemo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LBLDemo.Location = new System.Drawing.Point(21, 170);
            this.LBLDemo.Name = "LBLDemo";
            this.LBLDemo.Size = new System.Drawing.Size(382, 66);
            this.LBLDemo.TabIndex = 14;
            this.LBLDemo.Text = "Cliquez sur le bouton \"Démo\" pour démarrer la version d\'essai.\r\nou\r\nEntrez votre " +
                "code de license et cliquez sur \"Enregistrer\" \r\n                       pour activ" +
                "er la version complète";
            this.LBLDemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BTDemo
            // 
            this.BTDemo.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.BTDemo.Location = new System.Drawing.Point(204, 276);
            this.BTDemo.Name = "BTDemo";
            this.BTDemo.Size = new System.Drawing.Size(112, 31);
            this.BTDemo.TabIndex = 25;
            this.BTDemo.Text = "Démo";
            this.BTDemo.UseVisualStyleBackColor = false;
            this.BTDemo.Click += new System.EventHandler(this.BTDemo_Click);
            // 
            // BTBuy
            // 
            this.BTBuy.BackColor = System.Drawing.Color.DarkOrange;
            this.BTBuy.Location = new System.Drawing.Point(322, 276);
            this.BTBuy.Name = "BTBuy";
            this.BTBuy.Size = new System.Drawing.Size(112, 27);
            this.BTBuy.TabIndex = 26;
            this.BTBuy.Text = "Acheter ?";
            this.BTBuy.UseVisualStyleBackColor = false;
            this.BTBuy.Click += new System.EventHandler(this.BTBuy_Click);
            // 
            // FrmLicence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 378);
            this.ControlBox = false;
            this.Controls.Add(this.BTBuy);
            this.Controls.Add(this.BTDemo);
            this.Controls.Add(this.LBLFaq);
            this.Controls.Add(this.LinkMail);
            this.Controls.Add(this.LinkSite);
            this.Controls.Add(this.TXTBCodeClient);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TXTBOwner);
            this.Controls.Add(this.TXTBLicence);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.LBLDemo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLicence";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "PelraLio Licence";
            this.Load += new System.EventHandler(this.FrmLicence_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion form component
    }
}
