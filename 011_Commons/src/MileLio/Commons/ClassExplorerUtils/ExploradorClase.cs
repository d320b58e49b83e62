/*
 * Uses reflection on one Type to build rule-tree nodes, and calls members by name at run time. The
 * instance methods sort the type's public properties into basic nodes and complex nodes, and turn
 * methods marked with a RuleFunctionAttribute into function nodes. The static helpers walk dotted
 * paths, resolving each segment with InvokeProperty and, for method paths, the last one with
 * InvokeMethod. A null reached anywhere along a path is passed on, so the whole path yields null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Brilania.PromocionesCommons.Attributes;
using Brilania.PromocionesCommons.Exceptions;
using Brilania.PromocionesCommons.Interfaces;

namespace MileLio.Commons.ClassExplorerUtils
{
    public class ExploradorClase
    {
        private Type clase;

        /// <summary>
        /// Reads only attributes declared directly on the member (inherit is false) and takes the
        /// first one; returns null when there is none.
        /// </summary>
        public static RulePropertyAttribute GetRulePropertyAttribute(MemberInfo m)
        {
            object[] attribs = m.GetCustomAttributes(typeof(RulePropertyAttribute), false);
            if (attribs.Length > 0)
                return (RulePropertyAttribute)attribs[0];
            return null;
        }

        public static RulePropertyAttribute GetRulePropertyAttribute(ParameterInfo param)
        {
            object[] attribs = param.GetCustomAttributes(typeof(RulePropertyAttribute), false);
            if (attribs.Length > 0)
                return (RulePropertyAttribute)attribs[0];
            return null;
        }
        /// <summary>
        /// The Type itself is the MemberInfo here, so the attribute is read from the property's
        /// type, not the property. A non-ignored attribute replaces the node's Description.
        /// </summary>
        public static void InjectPropertiesToNode(ComplexObjectProperty complexProp)
        {
            MemberInfo m = complexProp.getClase();
            RulePropertyAttribute atributes = GetRulePropertyAttribute(m);
            if (atributes != null)
            {
                if (!atributes.Ignore)
                    complexProp.Description = atributes.Description;
            }
        }

        /// <summary>
        /// Formats types as a bracketed list for error messages, e.g. string and decimal give
        /// "[String,Decimal]"; null or empty input gives "[]".
        /// </summary>
        private static string PrintArray(Type[] methodParams)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            bool first = true;
            if (methodParams != null)
            {
                foreach (Type t in methodParams)
                {
                    if (!first)
                        sb.Append(",");
                    sb.Append(t.Name);
                    first = false;
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        /// <summary>
        /// A null target returns null instead of throwing. Otherwise the runtime types of the
        /// arguments choose the overload, and the method is invoked on o.
        /// </summary>
        public static Object InvokeMethod(Object o, String methodName, Object[] parameters)
        {
            if (o == null)
                return null;
            else
            {
                try
                {
                    MethodInfo mi = null;
                    bool sustituirPorInterfaces = false;
                    Type[] methodParams = prepararParametros(parameters, sustituirPorInterfaces);
                    try
                    {
                        // Looks for a public instance or static method, ignoring case, whose
                        // parameter types exactly match the runtime argument types.
                        mi = o.GetType().GetMethod(methodName,
                                                    BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public,
                                                    null, methodParams, null);
                    }
                    catch (AmbiguousMatchException e)
                    {
                        // On ambiguity it retries with GetMethod(name, types), which matches
                        // public members by exact case. If that is also ambiguous, mi stays null
                        // and the not-found error below is raised.
                        methodParams = prepararParametros(parameters, !sustituirPorInterfaces);
                        try
                        {
                            mi = o.GetType().GetMethod(methodName, methodParams);

                        }
                        catch (AmbiguousMatchException e1)
                        {
                        }
                    }
                    // E.g. "Method GetSaldo with params = [Decimal] not found in Invoice".
                    if (mi == null)
                        throw new RulesParserMainException("Method " + methodName + " with params = " + 
                            PrintArray(methodParams) +" not found in " + o.GetType().Name);
                    return mi.Invoke(o, parameters);
                }
                catch (System.ArgumentException ex1)
                {
                    // ArgumentException thrown while binding or invoking, such as an argument that
                    // does not fit the parameter, is reported as a parser error. Exceptions from
                    // inside the called method arrive wrapped as TargetInvocationException and
                    // pass through.
                    throw new RulesParserMainException("Error en el tipo de parámetros.");
                }
            }
        }
        /// <summary>
        /// Null parameters give an empty type array, so GetMethod looks for a parameterless
        /// overload. GetType is called on each element, so elements must be non-null.
        /// </summary>
        private static Type[] prepararParametros(Object[] parameters, bool sustituirPorInterfacesPOS)
        {
            if (parameters == null)
                return new Type[0];
            Type[] methodParams = new Type[parameters.Length];
            for (int i = 0; i < methodParams.Length; i++)
            {
                Object p = parameters[i];
                methodParams[i] = p.GetType();
                if (p.GetType().IsAssignableFrom(typeof(decimal)))
                    methodParams[i] = typeof(decimal);
                if (sustituirPorInterfacesPOS)
                {
                }

            }
            return methodParams;
        }
        /// <summary>
        /// Splits on "." and, when ignoreFirstProperty is set, skips segment 0, which is the root
        /// name. E.g. "Factura.Cliente.GetSaldo" reads Cliente as a property, then calls GetSaldo
        /// with parameters. If the path has only the skipped segment, obj is returned unchanged.
        /// </summary>
        public static object invokeFullPathMethod(Object obj, String fullPathMethod, Object[] parameters, bool ignoreFirstProperty)
        {
            String[] props = fullPathMethod.Split(new String[] { "." }, StringSplitOptions.None);
            Object currentObject = obj;
            for (int i = ignoreFirstProperty ? 1 : 0; i < props.Length; i++)
            {
                if (i != (props.Length - 1))
                    currentObject = InvokeProperty(currentObject, props[i]);
                else
                    currentObject = InvokeMethod(currentObject, props[i], parameters);
            }
            return currentObject;
        }
        /// <summary>
        /// Same walk, but every segment is read as a property, e.g. "Factura.Cliente.Nombre" from
        /// the invoice gives the client's Nombre.
        /// </summary>
        public static Object invokeFullPathPropertiesToObject(String fullPathProperty, Object objeto, bool ignoreFirstProperty)
        {
            String[] props = fullPathProperty.Split(new String[] { "." }, StringSplitOptions.None);
            Object currentObject = objeto;
            for (int i = ignoreFirstProperty ? 1 : 0; i < props.Length; i++)
                currentObject = InvokeProperty(currentObject, props[i]);
            return currentObject;
        }
        /// <summary>
        /// Resolves one segment. For an IRuleBusinessObject its Properties dictionary is checked
        /// first. A missing or null entry falls through to a public property found by exact name
        /// through reflection. Enum values come back as their name string.
        /// </summary>
        public static Object InvokeProperty(Object o, String propertyMethod)
        {
            if (o == null)
                return null;

            else
            {

                try
                {
                    Object oReturn = null;
                    bool isIRuleBusinessObject = o is IRuleBusinessObject;
                    if (isIRuleBusinessObject)
                    {
                        Dictionary<String, Object> d = ((IRuleBusinessObject)o).Properties;
                        if (d != null && d.ContainsKey(propertyMethod))
                        {
                            oReturn = ((IRuleBusinessObject)o).Properties[propertyMethod];
                        }
                    }
                    if (oReturn == null)
                    {
                        PropertyInfo pInfo = o.GetType().GetProperty(propertyMethod);
                        if (pInfo != null)
                            oReturn = pInfo.GetValue(o, null);
                        else
                        {
                            // A business object without the entry or a matching property gives
                            // null. Any other type raises MethodNotFoundException.
                            if (isIRuleBusinessObject)
                                return null;
                            throw new MethodNotFoundException(propertyMethod, o);
                        }
                    }


                    if (oReturn is Enum)
                    {
                        oReturn = oReturn.ToString();
                    }
                    return oReturn;
                }
                catch (System.Reflection.AmbiguousMatchException)
                {
                    throw new RulesParserMainException("AmbiguousMatchException --> Acceso: " + propertyMethod + " padre: " + o.ToString());
                }
                catch (System.ArgumentException ex1)
                {
                    throw new System.Exception("No debería llegar aca porque nunca se pasa parámetros.");
                }
                catch (System.MethodAccessException ex2)
                {
                    throw new RulesParserMainException("MethodAccessException: " + propertyMethod);
                }
                catch (System.Reflection.TargetException ex3)
                {
                    throw new RulesParserMainException("TargetException: " + ex3.Message);
                }
            }
        }

        #region identificacion clase

        public ExploradorClase(Type c) 
        {
            clase = c;
        }

        /// <summary>
        /// Type.GetType returns null for a name it cannot resolve, so the name must be resolvable
        /// from here, usually assembly-qualified. With a null type, every listing method below
        /// throws.
        /// </summary>
        public ExploradorClase(string className)
        {
            clase = Type.GetType(className);
        }
        #endregion

        #region propiedades
        /// <summary>
        /// Returns one node per basic property, in reflection order, skipping those whose attribute
        /// sets Ignore. The description comes from the attribute, or is "" without one.
        /// </summary>
        public List<CallabeRuleMethod> getPropiedadesBasicas() 
        {

            List<CallabeRuleMethod> l = new List<CallabeRuleMethod>();

            PropertyInfo[] pis = clase.GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                if (EsPropiedadBasica(pi))
                {
                    RulePropertyAttribute atributes = GetRulePropertyAttribute(pi);
                    if (atributes != null)
                    { 
                        if(atributes.Ignore)
                            continue;
                    }
                    CallabeRuleMethod r = new CallabeRuleMethod(pi.Name, GetProperyDescription(atributes));
                    l.Add(r);
                }
            }
            return l;
        }

        /// <summary>
        /// Each complex property becomes a ComplexObjectProperty that keeps its PropertyType, so
        /// the caller can build an ExploradorClase on that type to expand the next level.
        /// </summary>
        public List<ComplexObjectProperty> getPropiedadesComplejas()
        {
            List<ComplexObjectProperty> lc = new List<ComplexObjectProperty>();

            PropertyInfo[] pis = clase.GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                if (EsPropiedadCompleja(pi))
                {
                    lc.Add(new ComplexObjectProperty(pi.Name, pi.PropertyType, GetProperyDescription(pi)));
                }
            }
            return lc;

        }
        /// <summary>
        /// GetMethods returns public instance and static methods, inherited ones included. Only
        /// those whose rule attribute is a RuleFunctionAttribute become function nodes, taking
        /// their parameter descriptions from ParamsDesc.
        /// </summary>
        public List<ObjectFunctionForRule> GetObjectFunctionsForRule()
        {
            List<ObjectFunctionForRule> lc = new List<ObjectFunctionForRule>();

            MethodInfo[] mis = clase.GetMethods();
            foreach (MethodInfo mi in mis)
            {
                RuleFunctionAttribute rf = (RuleFunctionAttribute)GetRulePropertyAttribute(mi);
                //Si tiene la marca
                if (rf != null)
                {
                    String name = mi.Name;
                    ObjectFunctionForRule function = new ObjectFunctionForRule(name, rf.Description);
                    ParameterInfo returnParameter = mi.ReturnParameter;
                    RulePropertyAttribute returnParameterAttribs = GetRulePropertyAttribute(returnParameter);
                    // A non-ignored RuleProperty attribute on the return value makes the return
                    // type a ComplexObjectProperty, so it can be explored. Otherwise the plain
                    // Type is stored, which means getReturnType yields either of two kinds.
                    if (returnParameterAttribs != null)
                    {
                        if (!returnParameterAttribs.Ignore)
                            function.setReturnType(new ComplexObjectProperty(null, mi.ReturnType));
                    }
                    if (function.getReturnType() == null)
                        function.setReturnType(mi.ReturnType);
                    function.setParamsTypes(mi.GetParameters());
                    function.setParamsDesription(rf.ParamsDesc);
                    lc.Add(function);
                }
            }
            return lc;
        }

        /// <summary>
        /// Nullable types are unwrapped first, so int? counts as int and is primitive. DateTime,
        /// string and decimal are not primitives, so they are listed explicitly. Anything else,
        /// including enums, is not basic.
        /// </summary>
        private bool EsPropiedadBasica(PropertyInfo prop)
        {
            Type t = prop.PropertyType;
            Type[] basicTypes = { typeof(DateTime), typeof(string), typeof(decimal) };
            if (t.IsGenericType && t.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                t = Nullable.GetUnderlyingType(t);
            }
            if (t.IsPrimitive)
                return true;
            foreach (Type tb in basicTypes)
            {
                if (t == tb)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Excluded when the property's own attribute says Ignore. Otherwise the property's type
        /// must itself carry a RuleProperty attribute without Ignore. E.g. a Cliente property
        /// counts only if the Cliente class is marked.
        /// </summary>
        private bool EsPropiedadCompleja(PropertyInfo prop)
        {
            if (EsPropiedadBasica(prop))
                return false;
            else
            {
                RulePropertyAttribute atributes = ExploradorClase.GetRulePropertyAttribute(prop);
                if (atributes != null)
                {
                    if (atributes.Ignore)
                        return false;
                }
                RulePropertyAttribute atributesTipo = ExploradorClase.GetRulePropertyAttribute(prop.PropertyType);
                if (atributesTipo != null)
                {
                    if (!atributesTipo.Ignore)
                        return true;
                }
                else
                    return false;
            }
            return false;
        }

        #endregion

        public String GetClassName()
        {
            return clase.FullName;
        }

        private static String GetProperyDescription(RulePropertyAttribute m)
        {
            return (m != null ? m.Description : "");
        }

        private static String GetProperyDescription(PropertyInfo prop)
        {
            return GetProperyDescription(ExploradorClase.GetRulePropertyAttribute(prop));
        }
    }
}
