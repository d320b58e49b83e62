/*
 * Rule-tree node for a property whose type is explored further. Besides name and description it
 * keeps that Type, which getClase returns and InjectPropertiesToNode reads for the type's
 * RuleProperty attribute.
 */
using System;
using Brilania.PromocionesCommons.Exceptions;
using Brilania.PromocionesCommons.Attributes;
using Brilania.PromocionesCommons.Interfaces;

namespace MileLio.Commons.ClassExplorerUtils
{
    public class ComplexObjectProperty : CallabeRuleMethod 
    {
        private Type clazz;

        public ComplexObjectProperty(String prop, Type c ) : base(prop)
        {
            clazz = c;
        }
        public ComplexObjectProperty(String prop, Type c, string desc)
            : base(prop, desc)
        {
            clazz = c;
          }
        public Type getClase() 
        {
            return clazz;
        }
    }
}
