/*
 * Holds a current bitmap and a before-processing bitmap for an image being edited, changes the
 * current one by rotating, deskewing or restoring, and writes results back over an existing file
 * through a temporary path. RotateFlip and DeSkew replace m_currentBitmap and set
 * m_bitmapbeforeProcessing, and SaveBitmap then writes the current image to the temp path,
 * disposes the before-processing image and moves the temp file over the target. Savethumbimage
 * writes a scaled copy the same way. Error text comes from an INI file beside the executing
 * assembly, with built-in defaults when a key is absent.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace EVLAVEL
{
    public class ImageHandler
    {
        String m_bitmapPath = null;
        Bitmap m_currentBitmap = null;
        Bitmap m_bitmapbeforeProcessing = null;
        /// <summary>
        /// After the constructor runs, this holds the full path of the INI file, not a directory;
        /// IniReadValue reads from it.
        /// </summary>
        string m_sCurrentDirectoryPath;

        public ImageHandler()
        {
            // The assembly's folder and the INI file name are joined with a backslash, so the file
            // is looked up next to the executable.
            m_sCurrentDirectoryPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            m_sCurrentDirectoryPath = string.Format("{0}\\{1}", m_sCurrentDirectoryPath, DefaultLocalizationStrings.IDS_INI_FILE_NAME);

        }

        public Bitmap CurrentBitmap
        {

            get
            {
                // The getter never returns null: it creates a 1x1 placeholder on first access, so
                // callers can read Width and Height without a null check.
                if (m_currentBitmap == null)
                {

                    m_currentBitmap = new Bitmap(1, 1);

                }
                return m_currentBitmap;
            }
            set
            {
                m_currentBitmap = value;
            }

        }

        public Bitmap BitmapBeforeProcessing
        {

            get
            {
                // As with CurrentBitmap, a 1x1 placeholder is created here, so SaveBitmap's null
                // check only sees null before this getter is first used.
                if (m_bitmapbeforeProcessing == null)
                {

                    m_bitmapbeforeProcessing = new Bitmap(1, 1);

                }
                return m_bitmapbeforeProcessing;
            }
            set
            {
                m_bitmapbeforeProcessing = value;
            }
        }
        public string BitmapPath
        {

            get
            {
                return m_bitmapPath;
            }
            set
            {

                m_bitmapPath = value;
            }

        }
        /* this function saves the image to a temporary file and then moves it over the file to be saved. */
        public bool SaveBitmap(String saveFilePath, String tempFilePath, int iDeskewCount=0)
        {
            // This stays null unless the image is re-encoded as JPEG, which is why the later
            // delete checks iDeskewCount first.
            string tempfile = null;
            // If saveFilePath does not exist, or there is no before-processing image, nothing is
            // written and true is returned.
            if (File.Exists(saveFilePath))
            {
                if (m_bitmapbeforeProcessing != null)
                {
                    try
                    {
                        #region save temperory file.
                        // A positive deskew count re-encodes the current image as JPEG at quality
                        // 50 into Temp.Jpeg in the system temp folder and then moves it to
                        // tempFilePath; otherwise the current bitmap is saved straight to
                        // tempFilePath.
                        if (iDeskewCount > 0)
                        {
                            System.Drawing.Imaging.Encoder myEncoder = System.Drawing.Imaging.Encoder.Quality; //save quality.
                            System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
                            System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(myEncoder, 50L);
                            myEncoderParameters.Param[0] = myEncoderParameter;
                            System.Drawing.Imaging.ImageCodecInfo imageEncoder = this.GetEncoder(System.Drawing.Imaging.ImageFormat.Jpeg);
                            tempfile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Temp.Jpeg");
                            // The encoder works on a new Bitmap built from the current image, and
                            // the using block disposes that copy once the move is done.
                            using (Bitmap bitmaptemp = new Bitmap(m_currentBitmap))
                            {
                                bitmaptemp.Save(tempfile, imageEncoder, myEncoderParameters);
                                // File.Delete does not throw for a missing file, so this also
                                // works when tempFilePath holds nothing yet.
                                File.Delete(tempFilePath);
                                File.Move(tempfile, tempFilePath);
                            }
                        }
                        else
                          m_currentBitmap.Save(tempFilePath);
                        #endregion
                    }
                    catch (ExternalException ex)
                    {
                        // A GDI+ save failure releases the before-processing image, shows the
                        // localized disk-full message, logs the exception and returns false,
                        // leaving saveFilePath untouched.
                        m_bitmapbeforeProcessing.Dispose();
                        MessageBox.Show(IniReadValue("STRINGS", "IDS_DISKFULL_MESSAGE", DefaultLocalizationStrings.IDS_DISKFULL_MESSAGE), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                        ScanAppErrorHandler.WriteErrorLog(ex.Message); // log the exception.
                        return false;
                    }

                    m_bitmapbeforeProcessing.Dispose();
                    // Collecting and waiting for finalizers runs the cleanup of unreferenced GDI+
                    // objects before the file delete and move below.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    if ((iDeskewCount > 0) && (File.Exists(tempfile)))
                        File.Delete(tempfile);
                    try
                    {
                        // The target is replaced by deleting it and moving the temp file into its
                        // place; any exception in either step makes the method return false.
                        File.Delete(saveFilePath);
                        File.Move(tempFilePath, saveFilePath);
                    }
                    catch
                    {
                        return false; // return on error.
                    }
                }
            }
            return true;
        }

        public void Savethumbimage(String saveFilePath, String tempFilePath, Picboxwitlabelcontrol lSelectionPictureBoxusercntl)
        {
            try
            {
                if (File.Exists(saveFilePath))
                {

                    #region new logic
                    int nWidth = m_currentBitmap.Width;
                    int nHeight = m_currentBitmap.Height;
                    // The thumbnail area is the picture box less 8 pixels in each dimension.
                    int locationX = lSelectionPictureBoxusercntl.picbox.Width - 8;
                    int locationY = lSelectionPictureBoxusercntl.picbox.Height - 8;
                    double nRatioX = (double)locationX / nWidth;
                    double nRatioY = (double)locationY / nHeight;
                    // The smaller ratio keeps the aspect ratio while fitting both sides: a
                    // 1000x400 image in a 208x108 box gives area 200x100, ratios 0.2 and 0.25, so
                    // 0.2 and a 200x80 thumbnail.
                    double nRatio = (nRatioX <= nRatioY) ? nRatioX : nRatioY;
                    nWidth = (int)(nWidth * nRatio);
                    // A very thin image can truncate to 0 in one dimension, which is not a valid
                    // bitmap size, so it is raised to 1.
                    nWidth = nWidth == 0 ? 1 : nWidth;
                    nHeight = (int)(nHeight * nRatio);
                    nHeight = nHeight == 0 ? 1 : nHeight;
                    //Op. not supported, Ex is thrown if smaller image is converted to larger resolution.
                    m_currentBitmap.GetThumbnailImage(nWidth, nHeight, new Image.GetThumbnailImageAbort(() => { return false; }), IntPtr.Zero).Save(tempFilePath);                    
                    #endregion
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    File.Delete(saveFilePath);
                    File.Move(tempFilePath, saveFilePath);
                }
            }
            catch (ExternalException tEx)
            {
                // Only ExternalException is handled here; other exceptions reach the caller, and
                // no file is moved after a failed save.
                MessageBox.Show(IniReadValue("STRINGS", "IDS_DISKFULL_MESSAGE", DefaultLocalizationStrings.IDS_DISKFULL_MESSAGE), "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                ScanAppErrorHandler.WriteErrorLog(tEx.Message); // log the exception.
            }
        }
        /* this is to clear the cache and reallocate the image.*/
        public void ClearImage()
        {
            // Only the current image is replaced by a 1x1 placeholder; BitmapBeforeProcessing
            // keeps its value.
            m_currentBitmap = new Bitmap(1, 1);
        }

        /* this function restores the saved previous file. */
        public void RestorePrevious()
        {
            // A copy, so that the save that disposes the previous image leaves the current one.
            m_currentBitmap = new Bitmap(m_bitmapbeforeProcessing);

        }

        public void RotateFlip(System.Drawing.RotateFlipType rotateFlipType)
        {
            // The rotation is applied to a clone, and the unrotated image becomes
            // BitmapBeforeProcessing.
            Bitmap unrotated = m_currentBitmap;
            Bitmap rotated = (Bitmap)unrotated.Clone();
            rotated.RotateFlip(rotateFlipType);
            m_currentBitmap = rotated;
            m_bitmapbeforeProcessing = unrotated;
        }


        /// <summary>
        /// This function is to deskew the input image. Deskewing is rotating the image to a straight position if the image is skewed.
        /// </summary>
        /// <param name="rotateFlipType">We dont need this right now</param>
        public void DeSkew(System.Drawing.RotateFlipType rotateFlipType)
        {
            gmseDeskew oDeskew = new gmseDeskew();
            oDeskew.New(m_currentBitmap);
            // The measured skew angle is negated for the rotation so the image turns back to
            // straight, and white fills the corners exposed by the turn.
            double dAngle = oDeskew.GetSkewAngle();

            Bitmap straightened = oDeskew.RotateImage(m_currentBitmap, (float)(-dAngle), false, false, System.Drawing.Color.White);
            // The straightened image replaces the current one, which is released.
            m_currentBitmap.Dispose();
            m_currentBitmap = straightened;
            // BitmapBeforeProcessing gets its own copy, which the next save disposes.
            m_bitmapbeforeProcessing = new Bitmap(straightened);
        }

        /// <summary>
        /// Searches the installed codec list for one whose FormatID equals the format's GUID and
        /// returns null when none matches.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
        public string IniReadValue(string Section, string Key, string sDefaultVal)
        {
            // The 50000-character buffer caps how long a value can be; GetPrivateProfileString
            // returns sDefaultVal when the section, key or file is missing.
            StringBuilder temp = new StringBuilder("", 50000);
            InitINIFile.GetPrivateProfileString(Section, Key, sDefaultVal, temp, temp.Capacity, m_sCurrentDirectoryPath);
            return temp.ToString();
        }
    }
}
