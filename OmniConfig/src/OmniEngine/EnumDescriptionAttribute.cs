using System;

namespace OmniEngine
{
    /// <summary>
    /// Text shown for an enum member in place of its name (read by EnumHelper.GetDescription).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public string Description { get; private set; }

        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }
    }
}
