/*
 * Holds the outcome of upgrading one control's tag; SetSuccess and SetFailed each overwrite every
 * outcome field, so the last call wins.
 */
using OSIsoft.PB.ElementContext.Properties;

namespace OSIsoft.PB.ElementContext
{
    public class UpgradeResult
    {
        private string controlName;
        private string origTagName;
        private string newTagName;
        private string error;
        private bool isError;

        public UpgradeResult(string controlName)
        {
            this.controlName = controlName;
            // Starts as a success with empty tag names until SetSuccess or SetFailed is called.
            this.SetSuccess("", "");
        }
        public string ControlName { get { return controlName; } }
        public string OrigTagName { get { return origTagName; } }
        public string NewTagName { get { return newTagName; } }

        public string Error { get { return error; } }
        public bool IsError { get { return isError; } }

        public void SetSuccess(string origTagName, string newTagName)
        {
            this.origTagName = origTagName;
            this.newTagName = newTagName;
            // Error holds a success message here rather than empty text, so callers should check
            // IsError instead.
            this.error = Resources.IDS_SUCCESSFULLYMIGRATED;
            this.isError = false;
        }
        public void SetFailed(string origTagName, string error)
        {
            this.origTagName = origTagName;
            // Clears any new tag name left by an earlier SetSuccess.
            this.newTagName = "";
            this.error = error;
            this.isError = true;
        }


    }
}
