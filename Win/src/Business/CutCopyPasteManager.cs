/*
 * Copies the selected ecard object into a shared buffer as serialized bytes with its runtime type,
 * and pastes by deserializing that buffer into the selected sheet and selecting the result; Paste
 * does nothing until Copy has stored bytes.
 */
using System;
using Common;
using DataContract;

namespace Win.Business
{
    public class CutCopyPasteManager
    {
        public static void Copy()
        {
            if (Context.SelectedEcardObject != null)
            {
                CopyPasteBuffer.EcardObjectBytes = Context.SelectedEcardObject.Serialize();
                CopyPasteBuffer.EcardObjectType = Context.SelectedEcardObject.GetType();
            }
        }
        public static void Paste()
        {
            if (CopyPasteBuffer.EcardObjectBytes != null)
            {
                EcardBase newEcardObject = EcardBase.Deserialize(CopyPasteBuffer.EcardObjectBytes, CopyPasteBuffer.EcardObjectType);
                Project.Instance.Sheets[(int)Context.SelectedSheet].EcardObjects.Add(newEcardObject);
                Context.SelectedEcardObject = newEcardObject;
                // Looked up after Add, so the draggable border index points at the pasted object's
                // position in the sheet's list.
                Context.SelectedEcardDraggableBorderIndex = Project.Instance.Sheets[(int)Context.SelectedSheet].EcardObjects.IndexOf(newEcardObject);
            }
        }

    }
}
