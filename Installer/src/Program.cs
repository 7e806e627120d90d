/*
 * Starts the installer: once the language dialog closes with OK it runs the main wizard window and
 * keeps it in a static field. Most other methods forward to that window, so they can be called
 * only while it exists; before Application.Run, or after the language dialog was cancelled, the
 * field is null. The class also holds installation-wide settings read elsewhere, such as the
 * language code, handles cancel and finish, and draws a scalable close-cross image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DialogSecurity;
using Installer.Multilanguage;

namespace Installer
{
    static class Program
    {
        public static string assistanceNumber = "+39 0000 0000 000";
        /// <summary>
        /// Read by LanguageManager and by the voice and picture install paths, e.g. Languages\it
        /// and PACS\IT.
        /// </summary>
        public static string language = "it";
        public static string region   = "Europe";
        public static string idCloud = "Default";
        public static bool isTrial30Days = false;
        /// <summary>
        /// Folder holding the running installer executable.
        /// </summary>
        public static string applicationPath = Directory.GetParent( Application.ExecutablePath ).FullName;
        private static Index index;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );

            Register.getVersion();

            ChooseLanguage language = new ChooseLanguage();
            language.ShowDialog();
            // The wizard runs only when the language dialog returns OK; closing it any other way
            // ends the program without ever setting index.
            if(language.DialogResult == DialogResult.OK)
            {
                Application.Run( index = new Index() );
            }
        }

        public static void CancelInstallationFromUserRequest()
        {
            if ( MessageBox.Show( Language.programMsgClosing,
                                 Language.progamApplicationClosing,
                                 MessageBoxButtons.YesNo )
                 == DialogResult.Yes )
            {
                // With Flag removed from the registry, SaveStructures will no longer stash the
                // structures folder.
                Register.deleteValue( "Flag" );

                Application.Exit();
            }
        }

        public static void CloseInstallation()
        {
            try
            {
                // The licence file left in the documents folder.
                if ( File.Exists( Environment.GetFolderPath( Environment.SpecialFolder.Personal ) + @"\Eula.rtf" ) )
                {
                    File.Delete( Environment.GetFolderPath( Environment.SpecialFolder.Personal ) + @"\Eula.rtf" );
                }

                // The program is launched only if the user chose it and the executable exists at
                // the install path read back from the registry; any error is swallowed and the
                // installer still exits.
                if ( ExecuteAfterInstallation() 
                     && System.IO.File.Exists( Register.getPath() + @"\Dialogo AAC.exe" ) )
                {
                    System.Diagnostics.Process.Start( Register.getPath() + @"\Dialogo AAC.exe" );
                }
            }
            catch
            {
            }

            Application.Exit();
        }

        /*
          * Check ServerResponse to TRUE
          */
        private static bool isServerBanned()
        {
            try
            {
                // Returns false only when the activation request, carrying the decrypted
                // authentication code and the software type, gets exactly "TRUE"; any other reply,
                // or any exception such as a network failure, yields true.
                if ( ( ServerConnection.sendServerRequest( new Dictionary<string, string>
                                                                {
                                                                    {
                                                                        "ACTIVATIONCODE",
                                                                        RsaFunctions.RSADecrypt(
                                                                            Register
                                                                                .getAuthenticationCode(),
                                                                            "Authentication Code" )
                                                                    },
                                                                    { "SWTYPE", GetSoftwareType() }
                                                                },
                                                                ServerConnection.ServerRequestType.Activation )
                       == "TRUE" ) )
                {
                    return false;
                }
            }
            catch
            {
            }

            return true;
        }

        public static void FinishInstallation()
        {
            index.FinishInstallation();
        }

        public static string GetSoftwareType()
        {
            return SoftwareType.DialogoAAC.ToString();
        }

        public static string GetSoftwareVersion()
        {
            return index.getSoftwareVersion();
        }

        public static void EnableNextButton(bool value)
        {
            index.enableNextButton(value);
        }

        public static void EnableCloseButton(bool value)
        {
            index.EnableFinishButton(value);
        }

        public static string GetSerialCode()
        {
            return index.getSerialCode();
        }

        /* 
         *  Authentication code passed if installation went well
         */
        public static string GetAuthenticationCode()
        {
            return index.getAuthenticationCode();
        }

        public static string GetIdentificationCode()
        {
            return index.getIdentificationCode();
        }

        public static string GetBuilderCode()
        {
            return index.getBuilderCode();
        }

        public static void CheckServerResponse()
        {
            index.checkServerResponse();
        }

        public static void Install()
        {
            index.installSoftware();
        }

        public static string GetServerResponse()
        {
            return index.GetServerResponse();
        }

        public static bool ExecuteAfterInstallation()
        {
            return index.ExecuteAfterInstallation();
        }

        /// <summary>
        /// true minimizes the main window, false restores it.
        /// </summary>
        public static void ToggleIconMode(bool iconMode)
        {
            if(iconMode)
            {
                index.WindowState = FormWindowState.Minimized;
            }else
            {
                index.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Draws an X on a transparent bitmap, sized from the smaller of the scaled width and
        /// height. Example: 40x40 with both percentages 0.5 gives min 20, off 4, x and y 4, and pen
        /// width 1 raised to 2, so the strokes run from (4,4) to (16,16) and from (16,4) to (4,16).
        /// The caller owns the returned bitmap.
        /// </summary>
        public static Image Close(int width, int height,
                                  double perc_width, double perc_height, Brush colore)
        {
            Bitmap xImage = new Bitmap( width, height );

            using (Graphics g = Graphics.FromImage( xImage ))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                g.Clear( Color.Transparent );

                // off is a 20% inset on each side of the square, and size is a pen width of 8% of
                // it, never below 2 pixels.
                int min = (int)Math.Min( width * perc_width, height * perc_height );
                int off = (int)( min * 0.2 );
                int x = (int)( ( ( width * perc_width ) - min ) / 2 ) + off;
                int y = (int)( ( ( height * perc_height ) - min ) / 2 ) + off;
                int size = (int)( min * 0.08 );
                if ( size < 2 )
                {
                    size = 2;
                }

                using (Pen pen = new Pen( colore, size ))
                {
                    g.DrawLine( pen, x, y, ( x + min ) - ( 2 * off ), ( y + min ) - ( 2 * off ) );
                    g.DrawLine( pen, ( x + min ) - ( 2 * off ), y, x, ( y + min ) - ( 2 * off ) );
                }

                g.Save();
            }

            return xImage;
        }
    }
}
