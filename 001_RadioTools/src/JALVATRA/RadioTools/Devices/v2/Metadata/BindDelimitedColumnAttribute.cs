/*
 * An attribute that stores one integer column position, set in the constructor. With no
 * AttributeUsage declared, the defaults apply: any target, at most one per member.
 */
using System;


namespace JALVATRA.RadioTools.Devices.v2.Metadata
{
    public class BindDelimitedColumnAttribute: Attribute
    {
        private int position;

        public BindDelimitedColumnAttribute(int position)
        {
            this.position = position;
        }

        public int Position 
        {
            get { return position; }
        }
    }
}
