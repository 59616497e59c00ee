/*
 * Type converter whose CanConvertTo answers yes for InstanceDescriptor, the type designer
 * serialization uses to emit constructor code; other targets are left to the base converter.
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
}
