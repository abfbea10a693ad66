using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRex.CMAF
{
   /// <summary>
   /// Provide a base object for display of reader settings.
   /// </summary>
   public class BaseReaderSettingsControl : UserControl
   {
      #region fields
      /// <summary>
      /// The CMAF settings that this object adjusts.
      /// </summary>
      protected CMAFReaderSetting fSetting;
      #endregion
      #region constructor
      /// <summary>
      /// Default Constructor.  Creates the default setting object.
      /// </summary>
      public BaseReaderSettingsControl()
      {
         fSetting = new CMAFReaderSetting();
      }
      #endregion
      #region public properties
      /// <summary>
      /// Gets/sets the reader settings for this object.
      /// </summary>
      public virtual CMAFReaderSetting ReaderSetting
      {
         get
         {
            return fSetting;
         }
         set
         {
            fSetting = value;
         }
      }
      #endregion
      #region public methods
      /// <summary>
      /// Validates the settings in this object.
      /// </summary>
      /// <param name="errorList">string generic list containing errors discovered in validation.</param>
      public virtual void ValidateAllControlls(ref List<string> errorList)
      {
      }
      #endregion
      #region events
      /// <summary>
      /// Event that occures when this object is being removed.
      /// </summary>
      public event EventHandler Remove;

      /// <summary>
      /// This method fires the Remove event.
      /// </summary>
      /// <param name="e">event args.</param>
      public virtual void OnRemove(EventArgs e)
      {
         if (Remove != null)
         {
            Remove(this, e);
         }
      }
      #endregion

      /// <summary>
      /// Shows the settings dialog for the reader settings of this object.
      /// </summary>
      public virtual void EditSecurity()
      {
         CMAFSettingsDialog dialog = new CMAFSettingsDialog();
         dialog.Settings = fSetting;
         dialog.Text += " for CMAF Forwarded Output";
         dialog.ShowDialog();
         dialog.Dispose();
      }

   }
}
