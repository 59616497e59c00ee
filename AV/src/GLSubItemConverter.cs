/*
 * Lets designer code serialization rebuild a GLSubItem by reporting that it can convert to an
 * InstanceDescriptor and producing one for its public parameterless constructor.
 */
using AV.ListView;

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

public sealed class GLSubItemConverter : TypeConverter
{
    public GLSubItemConverter() : base()
    {
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
    {
        if (destinationType == typeof(InstanceDescriptor))
        {
            return true;
        }

        return base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
    {
        if ((destinationType == typeof(InstanceDescriptor)) && (value is GLSubItem))
        {
            ConstructorInfo constructor = typeof(GLSubItem).GetConstructor(Type.EmptyTypes);
            // GetConstructor returns null when there is no public parameterless constructor; the
            // base converter then handles the request.
            if (constructor != null)
            {
                // No arguments, and isComplete false: the serializer must still write the object's
                // properties after construction.
                return new InstanceDescriptor(constructor, null, false);
            }
        }
        return base.ConvertTo(context, culture, value, destinationType);
    }
}
