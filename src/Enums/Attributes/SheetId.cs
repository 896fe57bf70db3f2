/*
 * Attribute that carries a sheet id string, which is set once in the constructor and read-only
 * afterwards.
 */
using System;

namespace InstaTemplate.Enums.Attributes
{
    public class SheetId : Attribute
    {
        public string CollectionSheetId { get; private set; } 

        public SheetId(string sheetId)
        {
            CollectionSheetId = sheetId;
        }
    }
}
