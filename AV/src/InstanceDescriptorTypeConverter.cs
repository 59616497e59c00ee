/*
 * Lets the Windows Forms designer emit code that recreates a value through its public
 * parameterless constructor.
 */
using System;
using System.ComponentModel;


public sealed class InstanceDescriptorTypeConverter : TypeConverter
{
   public InstanceDescriptorTypeConverter()
      : base()
   {
   }

   public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
   {
      // Converting to InstanceDescriptors okay
      if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
         return true;

      return base.CanConvertTo(context, destinationType);
   }

   public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
   {
      // Describe the value through its parameterless constructor; remaining properties are serialized separately
      if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value != null)
      {
         // GetConstructor with EmptyTypes finds only a public parameterless instance constructor,
         // and false as isComplete tells the serializer to write the remaining properties as
         // separate assignments. A null value or a type lacking such a constructor falls through
         // to the base converter.
         System.Reflection.ConstructorInfo ctor = value.GetType().GetConstructor(Type.EmptyTypes);
         if (ctor != null)
            return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, null, false);
      }

      return base.ConvertTo(context, culture, value, destinationType);
   }
}
