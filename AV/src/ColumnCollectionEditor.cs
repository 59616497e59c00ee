/*
 * Design-time collection editor for a GlacialList's columns: after the edit dialog closes it
 * refreshes the list, and each newly created column gets a generated GLColumnN name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using AV.ListView;

internal sealed class ColumnCollectionEditor : CollectionEditor
{
   private int newColNumber = 1;

   public ColumnCollectionEditor(Type type)
      : base(type)
   {
   }

   public override object EditValue(ITypeDescriptorContext context,
                                    IServiceProvider provider,
                                    object value)
   {
      GlacialList gl = (GlacialList) context.Instance;
      object returned = base.EditValue(context, provider, value);
      gl.Refresh();
      return returned;
   }

   /// <summary>
   /// The counter lives on the editor instance, so numbering continues across additions; starting
   /// at 1, the first try is GLColumn1 and the counter moves to 2 whatever GetItems reports.
   /// </summary>
   protected override object CreateInstance(Type type)
   {
      string colName;
      object[] objs;
      do
      {
         colName = "GLColumn" + newColNumber.ToString();
         objs = GetItems(colName);
         newColNumber++;
      } while (objs.Length != 0);

      object obj = base.CreateInstance(type);

      ((GLColumn) obj).Name = colName;
      return obj;
   }
}
