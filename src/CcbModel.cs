/*
 * Holds only a model name, which ToString returns for display.
 */
using System;

namespace Otd.Manufacture.Types
{
    public class CcbModel
    {
        public String Model { get; set; }

        public override string ToString()
        {
            return Model;
        }
    }
}
