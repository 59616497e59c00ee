using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using System.Linq;

/// <summary>
///     Class is used to set multiselect for KryptonCheckBox.
/// </summary>
public sealed class CheckBoxGroup
{
    /// <summary>
    /// Holds the one box treated as selected; stays null until a checked box is added or a box is
    /// clicked.
    /// </summary>
    private KryptonCheckBox _checkedCtrl;
    public List<KryptonCheckBox> checkBoxes = new List<KryptonCheckBox>();

    /// <summary>
    /// clear all checkBoxes of CheckBoxGroup
    /// </summary>
    public void ClearItems()
    {
        // Only the list is emptied: handlers stay attached to the removed boxes and the remembered
        // checked box is not reset.
        checkBoxes.Clear();
    }

    /// <summary>
    ///     Add a CheckBox
    /// </summary>
    /// <param name="ctrl"></param>
    public void AddCheckBox(KryptonCheckBox ctrl)
    {
        // Unlike AddCheckBoxes, the handler is attached before the box is added; adding the same
        // box twice attaches the handler twice.
        ctrl.CheckedChanged += OnCheckChanged;

        checkBoxes.Add(ctrl);

        if (ctrl.Checked)
            _checkedCtrl = ctrl;
    }

    /// <summary>
    ///     Add many CheckBoxes
    /// </summary>
    /// <param name="ctrls"></param>
    public void AddCheckBoxes(KryptonCheckBox[] ctrls)
    {
        // If several added boxes are already checked, the last of them becomes the selected box
        // and the others stay checked until the next click.
        checkBoxes.AddRange(ctrls);

        //loop through all of our checkboxes
        foreach (var cb in ctrls)
        {
            if (cb.Checked)
            {
                _checkedCtrl = cb;
            }
            cb.CheckedChanged += OnCheckChanged;
        }
    }

    /// <summary>
    ///     Method get the current check box.
    /// </summary>
    /// <returns></returns>
    public KryptonCheckBox GetCheckedBox()
    {
        return _checkedCtrl;
    }

    #region Methods

    /// <summary>
    ///     This is the event that is called when a checkbox is checked/unchecked
    ///     This Function changes the state of the checkboxes
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnCheckChanged(object sender, System.EventArgs e)
    {
        //first, remove the event handlers
        foreach (var cb in checkBoxes)
        {
            // Handlers are detached first because setting Checked below would re-enter this method
            // once per changed box.
            cb.CheckedChanged -= OnCheckChanged;
        }

        //check to see if the sender was already checked
        if (sender == _checkedCtrl)
        {
            //if it was, keep it checked
            _checkedCtrl.Checked = true;
        }
        else
        {
            //if it wasnt checked yet
            //set the current sender to checked
            ((KryptonCheckBox)sender).Checked = true;
            //loop and set the other checkboxes unchecked
            foreach (var cb in checkBoxes.Where(cb => cb != sender))
            {
                cb.Checked = false;
            }
            //change the current checkbox
            _checkedCtrl = (KryptonCheckBox)sender;
        }

        //add the event listener again
        foreach (var cb in checkBoxes)
        {
            // Reattaching covers every box in the list, including any that had no handler before.
            cb.CheckedChanged += OnCheckChanged;
        }
    }


    #endregion Methods
}
