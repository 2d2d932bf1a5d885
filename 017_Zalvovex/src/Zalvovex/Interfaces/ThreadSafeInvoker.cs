using System;
using System.Windows.Forms;
using WelriTor;
using Infragistics.Win.Misc;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using DataDynamics.ActiveReports.Viewer;
using DataDynamics.ActiveReports.Document;
namespace Zalvovex.Interfaces
{
    /// <summary>
    /// Static helpers that let a worker thread read or change Windows Forms controls. Each one
    /// checks InvokeRequired and, when needed, re-enters itself on the thread that owns the control
    /// through a delegate of matching signature. Control.Invoke is synchronous: the worker blocks
    /// until the UI thread has run the call, and any exception thrown there is re-raised in the
    /// worker. If the UI thread is itself waiting on that worker, the call never returns.
    /// </summary>
    public class ThreadSafeInvoker
    {
        /// <summary>
        /// Every member is static, so an instance carries no state.
        /// </summary>
        public ThreadSafeInvoker()
        {
        }
        #region Delegates
        /// <summary>
        /// member delegate definition to call the SetIntControl method
        /// </summary>
        private delegate void SetIntControlDelegate(Control objControl, int n);
        /// <summary>
        /// member delegate definition to call the SetBoolControl method
        /// </summary>
        private delegate void SetBoolControlDelegate(Control objControl, bool flag);
        /// <summary>
        /// member delegate definition to call the SetTextControl method
        /// </summary>
        private delegate void SetTextControlDelegate(Control objControl, string text);
        /// <summary>
        /// member delegate definition to call the SetCursorControl method
        /// </summary>
        private delegate void SetCursorControlDelegate(Control objControl, Cursor cursor);        
        /// <summary>
        /// member delegate definition to call the GetBoolControl method
        /// </summary>        
        private delegate bool GetBoolControlDelegate(Control objControl);
        /// <summary>
        /// member delegate definition to call the GetObjectControl method
        /// </summary>        
        private delegate object GetObjectControlDelegate(Control objControl);
        /// <summary>
        /// member delegate definition to call the SetDecimalControl method
        /// </summary>
        private delegate void SetDecimalControlDelegate(Control objControl, decimal d);        
        /// <summary>
        /// member delegate definition to call the MethodControlDelegate method
        /// </summary>
        private delegate void MethodControlDelegate(Control objControl);
        /// <summary>
        /// member delegate definition to call the SetObjectControlDelegate method
        /// </summary>
        private delegate void SetObjectControlDelegate(Control objControl, object obj);
        /// <summary>
        /// member delegate definition to call the MethodWinGridDelegate method
        /// </summary>
        private delegate void MethodZalvovexWinGridDelegate(ZalvovexWinGrid objZalvovexWinGrid);
        #endregion

        #region Set Control
        /// <summary>
        /// SetControlEnable must be used in order to update the Control's property Enable
        /// </summary>
        /// <param name="objControl">a Control object that receives the value to update the Enabled property </param>
        /// <param name="flag">value to update the Enabled property </param>
        public static void SetControlEnable(Control objControl, bool flag)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                SetBoolControlDelegate delegateControl = new SetBoolControlDelegate(SetControlEnable);
                // But You have to call it with the help of Invoke
                objControl.Invoke(delegateControl, new object[] { objControl, flag });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                objControl.Enabled = flag;
            }
        }
        /// <summary>
        /// SetControlVisible must be used in order to update the Control's property Visible
        /// </summary>
        /// <param name="objControl">a Control object that receives the value to update the Visible property</param>
        /// <param name="flag">value to update the Visible property</param>
        public static void SetControlVisible(Control objControl, bool flag)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                SetBoolControlDelegate delegateControl = new SetBoolControlDelegate(SetControlVisible);
                // But You have to call it with the help of Invoke
                objControl.Invoke(delegateControl, new object[] { objControl, flag });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                objControl.Visible = flag;
            }
        }

        /// <summary>
        /// SetControlText must be used in order to update the Control's property Text
        /// </summary>
        /// <param name="objControl">a Control object that receives the value to update the Text property</param>
        /// <param name="text">value to update the Text property</param>
        public static void SetControlText(Control objControl, string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                SetTextControlDelegate delegateControl = new SetTextControlDelegate(SetControlText);
                // But You have to call it with the help of Invoke
                objControl.Invoke(delegateControl, new object[] { objControl, text });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                objControl.Text = text;
            }
        }

        /// <summary>
        /// Set the Cursor property in order to update the Control's cursor property
        /// </summary>
        /// <param name="objControl">a Control object that receives the value to update the Cursor property</param>
        /// <param name="cursor">value to update the Cursor property</param>
        public static void SetControlCursor(Control objControl, Cursor cursor)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                SetCursorControlDelegate delegateControl = new SetCursorControlDelegate(SetControlCursor);
                // But You have to call it with the help of Invoke
                objControl.Invoke(delegateControl, new object[] { objControl, cursor });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                objControl.Cursor = cursor;
            }
        }
        #endregion
        #region Get Control
        /// <summary>
        /// GetControlEnable must be used in order to get the Control's property Enable
        /// </summary>
        /// <param name="objControl">Control object whose Enable property is required</param>
        /// <returns></returns>
        public static bool GetControlEnable(Control objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetBoolControlDelegate delegateControl =
                    new GetBoolControlDelegate(GetControlEnable);
                // But You have to call it with the help of Invoke
                return (bool)objControl.Invoke(delegateControl,
                    new object[] {objControl});
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.Enabled;
            }
        }

        /// <summary>
        /// GetControlVisible must be used in order to get the Control's property Visible
        /// </summary>
        /// <param name="objControl">Control object whose Visible property is required</param>
        /// <returns></returns>
        public static bool GetControlVisible(Control objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetBoolControlDelegate delegateControl =
                    new GetBoolControlDelegate(GetControlVisible);
                // But You have to call it with the help of Invoke
                return (bool)objControl.Invoke(delegateControl,
                    new object[] { objControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.Visible;
            }
        }

        /// <summary>
        /// GetControlChecked must be used in order to get the Control's property 
        /// checked
        /// </summary>
        /// <param name="objControl">Control object whose checked property 
        /// is required</param>
        /// <returns></returns>
        private delegate bool GetCheckedControlDelegate(ZalvovexCheckEditor objControl);
        /// <summary>
        /// Needs its own delegate type because it takes a ZalvovexCheckEditor instead of a Control.
        /// The delegate's parameter type must equal the method's for the method-group conversion to
        /// compile.
        /// </summary>
        public static bool GetControlChecked(ZalvovexCheckEditor objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetCheckedControlDelegate delegateControl =
                    new GetCheckedControlDelegate(GetControlChecked);
                // But You have to call it with the help of Invoke
                return (bool)objControl.Invoke(delegateControl,
                    new object[] { objControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.Checked;
            }
        }

        /// <summary>
        /// GetRadioButtonChecked must be used in order to get the Control's property 
        /// checked
        /// </summary>
        /// <param name="objControl">Control object whose checked property 
        /// is required</param>
        /// <returns></returns>
        private delegate bool GetCheckedRadioButtonDelegate(RadioButton objControl);
        /// <summary>
        /// Same pattern for RadioButton. The result comes back boxed through Invoke and is unboxed
        /// with the bool cast.
        /// </summary>
        public static bool GetRadioButtonChecked(RadioButton objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetCheckedRadioButtonDelegate delegateControl =
                    new GetCheckedRadioButtonDelegate(GetRadioButtonChecked);
                // But You have to call it with the help of Invoke
                return (bool)objControl.Invoke(delegateControl,
                    new object[] { objControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.Checked;
            }
        }

        /// <summary>
        /// GetControlText must be used in order to get the Control's property 
        /// Text
        /// </summary>
        /// <param name="objControl">Control object whose Text property 
        /// is required</param>
        /// <returns></returns>
        private delegate string GetTextControlDelegate(Control objControl);
        /// <summary>
        /// Text is read on the owning thread. The returned string is immutable, so the worker may
        /// keep using it afterwards.
        /// </summary>
        public static string GetControlText(Control objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetTextControlDelegate delegateControl =
                    new GetTextControlDelegate(GetControlText);
                // But You have to call it with the help of Invoke
                return (string)objControl.Invoke(delegateControl,
                    new object[] { objControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.Text;
            }
        }

        /// <summary>
        /// GetControlValue must be used in order to get the Control's property 
        /// value
        /// </summary>
        /// <param name="objControl">Control object whose value property 
        /// is required</param>
        /// <returns></returns>
        private delegate object GetValueControlDelegate(ZalvovexComboEditor objControl);
        /// <summary>
        /// This overload and the numeric one share a name. Each has a distinct delegate type so
        /// that the conversion in its body picks the matching overload. The value is returned
        /// unconverted and may be null or DBNull.
        /// </summary>
        public static object GetControlValue(ZalvovexComboEditor objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetValueControlDelegate delegateControl =
                    new GetValueControlDelegate(GetControlValue);
                // But You have to call it with the help of Invoke
                return objControl.Invoke(delegateControl,
                    new object[] { objControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.Value;
            }
        }

        /// <summary>
        /// GetControlDateTime must be used in order to get the Control's property 
        /// DateTime
        /// </summary>
        /// <param name="objControl">ZalvovexDateTimeEditor object whose DateTime property 
        /// is required</param>
        /// <returns></returns>
        private delegate DateTime GetDateTimeControlDelegate(ZalvovexDateTimeEditor objControl);
        /// <summary>
        /// DateTime is a value type. The object returned by Invoke is unboxed by the cast, so the
        /// worker receives its own copy.
        /// </summary>
        public static DateTime GetControlDateTime(ZalvovexDateTimeEditor objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetDateTimeControlDelegate delegateControl =
                    new GetDateTimeControlDelegate(GetControlDateTime);
                // But You have to call it with the help of Invoke
                return (DateTime)objControl.Invoke(delegateControl,
                    new object[] { objControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.DateTime;
            }
        }

        /// <summary>
        /// GetControlValue must be used in order to get the Control's property 
        /// value
        /// </summary>
        /// <param name="objControl">Control object whose value property 
        /// is required</param>
        /// <returns></returns>
        private delegate object GetValueNumericControlDelegate(ZalvovexNumericEditor objControl);
        /// <summary>
        /// Numeric counterpart of the combo overload. The caller must convert the returned object
        /// itself.
        /// </summary>
        public static object GetControlValue(ZalvovexNumericEditor objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetValueNumericControlDelegate delegateControl =
                    new GetValueNumericControlDelegate(GetControlValue);
                // But You have to call it with the help of Invoke
                return objControl.Invoke(delegateControl,
                    new object[] { objControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.Value;
            }
        }

        /// <summary>
        /// GetSelectedTab must be used in order to get the UltraTabControl's property 
        /// SelectedTab
        /// </summary>
        /// <param name="objTabControl">UltraTabControl object whose SelectedTab property 
        /// is required</param>
        /// <returns></returns>
        private delegate UltraTab GetSelectedTab_UltraTabControlDelegate(UltraTabControl objTabControl);
        /// <summary>
        /// Only the lookup is marshalled. The UltraTab returned is still owned by the UI thread, so
        /// reading or changing its members from the worker must go through Invoke again.
        /// </summary>
        public static UltraTab GetSelectedTab(UltraTabControl objTabControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objTabControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetSelectedTab_UltraTabControlDelegate delegateControl =
                    new GetSelectedTab_UltraTabControlDelegate(GetSelectedTab);
                // But You have to call it with the help of Invoke
                return (UltraTab)objTabControl.Invoke(delegateControl,
                    new object[] { objTabControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objTabControl.SelectedTab;
            }
        }

        /// <summary>
        /// SetSelectedTab must be used in order to set the UltraTabControl's property 
        /// SelectedTab
        /// </summary>
        /// <param name="objTabControl">UltraTabControl object whose SelectedTab property 
        /// is required</param>
        /// <returns></returns>
        private delegate void SetSelectedTab_UltraTabControlDelegate(UltraTabControl objTabControl, UltraTab objTab);
        /// <summary>
        /// The assignment runs on the UI thread, so selection-change events raised by the tab
        /// control also run there while the worker waits.
        /// </summary>
        public static void SetSelectedTab(UltraTabControl objTabControl, UltraTab objTab)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objTabControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                SetSelectedTab_UltraTabControlDelegate delegateControl =
                    new SetSelectedTab_UltraTabControlDelegate(SetSelectedTab);
                // But You have to call it with the help of Invoke
                objTabControl.Invoke(delegateControl,
                    new object[] { objTabControl , objTab});
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                objTabControl.SelectedTab = objTab;
            }
        }

        /// <summary>
        /// GetTabsCollection must be used in order to get the UltraTabControl's Tabs Collection 
        /// </summary>
        /// <param name="objTabControl">UltraTabControl object whose Tabs Collection 
        /// is required</param>
        /// <returns></returns>
        private delegate UltraTabsCollection GetTabsCollection_UltraTabControlDelegate(UltraTabControl objTabControl);
        /// <summary>
        /// Returns the control's live collection, not a snapshot. Iterating it from the worker
        /// later runs outside this marshalling, while the UI thread may be changing it.
        /// </summary>
        public static UltraTabsCollection GetTabsCollection(UltraTabControl objTabControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objTabControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetTabsCollection_UltraTabControlDelegate delegateControl =
                    new GetTabsCollection_UltraTabControlDelegate(GetTabsCollection);
                // But You have to call it with the help of Invoke
                return (UltraTabsCollection)objTabControl.Invoke(delegateControl,
                    new object[] { objTabControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objTabControl.Tabs;
            }
        }
        #endregion 
        #region Set Active Report Viewer control
        /// <summary>
        /// SetViewerDocument must be used in order to update the Viewer 's document object
        /// </summary>
        /// <param name="objViewer">a Viewer object whith UI thread safety required </param>
        /// <param name="objDoc">a document object that update the Doc property</param>
        private delegate void ActiveReportViewerDelegate(Viewer objViewer, Document objDoc);
        /// <summary>
        /// Assigning the document is marshalled. Building the document itself may happen on the
        /// worker before this call.
        /// </summary>
        public static void SetViewerDocument(Viewer objViewer, Document objDoc)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objViewer.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                ActiveReportViewerDelegate delegateControl = new ActiveReportViewerDelegate(SetViewerDocument);
                // But You have to call it with the help of Invoke
                objViewer.Invoke(delegateControl, new object[] { objViewer, objDoc});
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                objViewer.Document = objDoc;
            }
        }
        #endregion
        #region Set Animation control
        /// <summary>
        /// AnimationControlOpen must be used in order to open Animation control
        /// </summary>
        /// <param name="objControl">a Animation control object that to invoke the Open method</param>
        //***Real thread-safety version***
        public static void AnimationControlOpen(Control objControl)
        {
            // The animation helpers accept a plain Control but cast it on the UI thread. Passing
            // any other control type raises InvalidCastException, which Invoke carries back to the
            // calling thread.
            if (objControl.InvokeRequired)
            {
                MethodControlDelegate delegateControl = new MethodControlDelegate(AnimationControlOpen);
                objControl.Invoke(delegateControl, new object[] { objControl });
            }
            else
                ((ZalvovexAnimationControl)objControl).Open();
        }
        /// <summary>
        /// AnimationControlPlay must be used in order to open Animation control
        /// </summary>
        /// <param name="objControl">a Animation control object that to invoke the Play method</param>
        //***Real thread-safety version***
        public static void AnimationControlPlay(Control objControl)
        {
            // Play is called with -1 exactly as written. Changing that argument changes the
            // playback request sent to the control.
            if (objControl.InvokeRequired)
            {
                MethodControlDelegate delegateControl = new MethodControlDelegate(AnimationControlPlay);
                objControl.Invoke(delegateControl, new object[] { objControl });
            }
            else
                ((ZalvovexAnimationControl)objControl).Play(-1);
        }

        /// <summary>
        /// AnimationControlStop must be used in order to open Animation control
        /// </summary>
        /// <param name="objControl">a Animation control object that to invoke the Stop method</param>
        //***Real thread-safety version***
        public static void AnimationControlStop(Control objControl)
        {
            // Stops playback on the owning thread. The caller blocks until the control has handled
            // the call.
            if (objControl.InvokeRequired)
            {
                MethodControlDelegate delegateControl = new MethodControlDelegate(AnimationControlStop);
                objControl.Invoke(delegateControl, new object[] { objControl });
            }
            else
                ((ZalvovexAnimationControl)objControl).Stop();
        }

        /// <summary>
        /// AnimationControlClose must be used in order to open Animation control
        /// </summary>
        /// <param name="objControl">a Animation control object that to invoke the Close method</param>
        //***Real thread-safety version***
        public static void AnimationControlClose(Control objControl)
        {
            // Close runs on the owning thread like Open. These calls are expected in the order
            // Open, Play, Stop, Close, each one finishing before the next starts, since Invoke is
            // synchronous.
            if (objControl.InvokeRequired)
            {
                MethodControlDelegate delegateControl = new MethodControlDelegate(AnimationControlClose);
                objControl.Invoke(delegateControl, new object[] { objControl });
            }
            else
                ((ZalvovexAnimationControl)objControl).Close();
        }

        /// <summary>
        /// SetAnimationControlFileName must be used in order to set Animation control filename
        /// </summary>
        /// <param name="objControl"> a Animation control object that to invoke the Filename property</param>
        /// <param name="strPath">full path filename</param>
        //***Real thread-safety version***
        public static void SetAnimationControlFileName(Control objControl, string strPath)
        {
            if (objControl.InvokeRequired)
            {
                // Reuses the string-setter delegate because the signature (Control, string)
                // matches. No separate delegate type is needed.
                SetTextControlDelegate delegateControl = new SetTextControlDelegate(SetAnimationControlFileName);
                objControl.Invoke(delegateControl, new object[] { objControl, strPath });
            }
            else
                ((ZalvovexAnimationControl)objControl).FileName = strPath;
        }

        /// <summary>
        /// GetAnimationControlFileName must be used in order to get the Filename property of Animation control 
        /// </summary>
        /// <param name="objControl">Animation control object whose Filename property is required</param>
        /// <returns>Animation filename</returns>
        //***Real thread-safety version***
        private delegate string GetStringControlDelegate(Control objControl);
        /// <summary>
        /// Uses its own delegate type with the same shape as GetTextControlDelegate. Either would
        /// bind, since only the signature has to match.
        /// </summary>
        public static string GetAnimationControlFileName(Control objControl)
        {
            if (objControl.InvokeRequired)
            {
                GetStringControlDelegate delegateControl = new GetStringControlDelegate(GetAnimationControlFileName);
                return (string)objControl.Invoke(delegateControl, new object[] { objControl });
            }
            else
                return ((ZalvovexAnimationControl)objControl).FileName;
        }

        /// <summary>
        /// SetAnimationControlAutoCenter must be used in order to set Animation control AutoCenter
        /// </summary>
        /// <param name="objControl"> a Animation control object that to invoke the AutoCenter property</param>
        /// <param name="flag">display the animation in the center of control if True</param>
        //***Real thread-safety version***
        public static void SetAnimationControlAutoCenter(Control objControl, bool flag)
        {
            // Reuses the bool-setter delegate shared with SetControlEnable and SetControlVisible.
            if (objControl.InvokeRequired)
            {
                SetBoolControlDelegate delegateControl = new SetBoolControlDelegate(SetAnimationControlAutoCenter);
                objControl.Invoke(delegateControl, new object[] { objControl, flag });
            }
            else
                ((ZalvovexAnimationControl)objControl).AutoCenter = flag;
        }
        #endregion
        #region Set PropertyGrid control
        /// <summary>
        /// SetPropertyGridHelpVisible must be used in order to set Propertygrid control HelpVisible
        /// </summary>
        /// <param name="objControl"> a Prpertygrid control object that to invoke the HelpVisible property</param>
        /// <param name="flag">display the Help area in the control if True</param>
        //***Real thread-safety version***
        public static void SetPropertyGridHelpVisible(Control objControl, bool flag)
        {
            // The PropertyGrid helpers take a Control and cast it on the UI thread. A control of
            // another type fails there with InvalidCastException, which reaches the caller.
            if (objControl.InvokeRequired)
            {
                SetBoolControlDelegate delegateControl = new SetBoolControlDelegate(SetPropertyGridHelpVisible);
                objControl.Invoke(delegateControl, new object[] { objControl, flag });
            }
            else
                ((PropertyGrid)objControl).HelpVisible = flag;
        }

        /// <summary>
        /// SetPropertyGridSelectedObject must be used in order to set Propertygrid control
        /// </summary>
        /// <param name="objControl"> a Prpertygrid control object that to invoke the SelectedObject property</param>
        /// <param name="obj"> control object that displays in the propertygrid control</param>        
        //***Real thread-safety version***
        public static void SetPropertyGridSelectedObject(Control objControl, object obj)
        {
            // The selected object is only handed over. The grid reads its properties on the UI
            // thread from then on, so the worker should not keep changing that object
            // unsynchronised.
            if (objControl.InvokeRequired)
            {
                SetObjectControlDelegate delegateControl = new SetObjectControlDelegate(SetPropertyGridSelectedObject);
                objControl.Invoke(delegateControl, new object[] { objControl, obj });
            }
            else
                ((PropertyGrid)objControl).SelectedObject = obj;
        }

        /// <summary>
        /// ShowPropertyGrid must be used in order to invoke Propertygrid control Show method
        /// </summary>
        /// <param name="objControl"> a Prpertygrid control object that to invoke the SelectedObject property</param>
        //***Real thread-safety version***
        public static void ShowPropertyGrid(Control objControl)
        {
            // Show makes the grid visible from the owning thread, with the same effect as
            // SetControlVisible with true.
            if (objControl.InvokeRequired)
            {
                MethodControlDelegate delegateControl = new MethodControlDelegate(ShowPropertyGrid);
                objControl.Invoke(delegateControl, new object[] { objControl });
            }
            else
                ((PropertyGrid)objControl).Show();
        }

        /// <summary>
        /// GetPropertyGridSelectedTab must be umed in order to get the PrpertyGrid Selected Tab
        /// </summary>
        /// <param name="objControl"> a Prpertygrid control object that to invoke the SelectedObject property</param>
        /// <returns>the PropertyTab object built in the PropertyGrid control</returns>
        private delegate PropertyTab GetSelectedTabDelegate(PropertyGrid objPropertyGrid);
        /// <summary>
        /// Typed as PropertyGrid, so no cast is needed. As with the tab helpers, the PropertyTab
        /// returned belongs to the UI thread.
        /// </summary>
        public static PropertyTab GetPropertyGridSelectedTab(PropertyGrid objControl)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objControl.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                GetSelectedTabDelegate delegateControl =
                    new GetSelectedTabDelegate(GetPropertyGridSelectedTab);
                // But You have to call it with the help of Invoke
                return (PropertyTab)objControl.Invoke(delegateControl,
                    new object[] { objControl });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                return objControl.SelectedTab;
            }
        }
        #endregion
        #region Thread Safe WinGrid
        /// <summary>
        /// BeginUpdate must be used in order to Begin updating the state of the ZalvovexWinGrid
        /// </summary>
        /// <param name="objZalvovexWinGrid">a ZalvovexWinGrid object which calls the BeginUpdate method to begin updating the state of the control</param>
        public static void BeginUpdate(ZalvovexWinGrid objZalvovexWinGrid)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objZalvovexWinGrid.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                MethodZalvovexWinGridDelegate delegateZalvovexWinGrid = new MethodZalvovexWinGridDelegate(BeginUpdate);
                // But You have to call it with the help of Invoke
                objZalvovexWinGrid.Invoke(delegateZalvovexWinGrid, new object[] { objZalvovexWinGrid});
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                objZalvovexWinGrid.BeginUpdate();
            }
        }
        /// <summary>
        /// EndUpdate must be used in order to End updating the state of the ZalvovexWinGrid
        /// </summary>
        /// <param name="objZalvovexWinGrid">a ZalvovexWinGrid object which calls the EndUpdate method to end updating the state of the control</param>
        public static void EndUpdate(ZalvovexWinGrid objZalvovexWinGrid)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (objZalvovexWinGrid.InvokeRequired)
            {
                // It is neccessary to create a delegated method
                MethodZalvovexWinGridDelegate delegateZalvovexWinGrid = new MethodZalvovexWinGridDelegate(EndUpdate);
                // But You have to call it with the help of Invoke
                objZalvovexWinGrid.Invoke(delegateZalvovexWinGrid, new object[] { objZalvovexWinGrid });
            }
            else
            {
                // If no thread switching is neccessary, directly call it
                objZalvovexWinGrid.EndUpdate();
            }
        }
        #endregion
    }
}
