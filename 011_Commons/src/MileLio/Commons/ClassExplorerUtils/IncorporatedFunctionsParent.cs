/*
 * Complex-property node whose display name is always the fixed built-in functions label, whatever
 * name is given; ToString still returns that name.
 */
using System;

namespace MileLio.Commons.ClassExplorerUtils
{
    public class IncorporatedFunctionsParent : ComplexObjectProperty
    {
        public IncorporatedFunctionsParent(String prop, Type c) : base(prop,c) { }

        public IncorporatedFunctionsParent(String prop, Type c, String desc)
            : base(prop, c, desc) { }
        public override string getNameToShow()
        {
           return "Funciones Incorporadas";
        }
    }
}
