/*
 * Rule-tree node for a callable function: name, description, parameter types, per-parameter
 * descriptions, and a return type stored as object. ExploradorClase fills the return type with
 * either a ComplexObjectProperty or a plain Type. ToString renders a signature such as
 * "Total(String,Decimal)", and getToolTip renders an HTML block listing each parameter.
 */
using System;
using System.Text;
using System.Reflection;

namespace MileLio.Commons.ClassExplorerUtils
{
    public class ObjectFunctionForRule : CallabeRuleMethod
    {
        private object returnType;  
        /// <summary>
        /// Both arrays start empty so the string builders work before any setter runs; the setters
        /// replace them wholesale.
        /// </summary>
        private String[] paramsDesription = new String[0];
        private Type[] paramsTypes = new Type[0];
        public ObjectFunctionForRule(String prop) : base(prop) { }
        public ObjectFunctionForRule(String prop, String desc) : base(prop, desc) { }
        public ObjectFunctionForRule(String prop, String desc, String[] paramDesc) : base(prop, desc) 
        {
            paramsDesription = paramDesc;        
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder(Name);
            sb.Append("(");
            sb.Append(getParamsTypeStr());
            sb.Append(")");
            return sb.ToString();
        }

        public String getParamsDescriptions()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < paramsDesription.Length; i++)
            {
                sb.Append(paramsDesription[i]);
                if (i < paramsDesription.Length - 1)
                {
                    sb.Append(",");
                }
            }
            return sb.ToString();
        }
        public String getParamsTypeStr()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < paramsTypes.Length; i++)
            {
                sb.Append(paramsTypes[i].Name);
                if (i < paramsTypes.Length - 1)
                {
                    sb.Append(",");
                }
            }
            return sb.ToString();
        }
        public override string getToolTip()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html>");
            sb.Append(Description);
            sb.Append("<br>");
            for (int i = 0; i < paramsTypes.Length; i++)
            {
                // Descriptions may be fewer than types; a missing one leaves just the type name.
                // E.g. types [String,Int32] with descriptions ["code"] give "String:
                // code<br>Int32<br>".
                sb.Append(paramsTypes[i].Name + (paramsDesription.Length > i ? ": " + paramsDesription[i] : ""));
                sb.Append("<br>");
            }
            sb.Append("</html>");
            return sb.ToString();
        }
        public String[] getParamsDesription()
        {
            return paramsDesription;
        }
        public void setParamsDesription(String[] paramsDesription)
        {
            this.paramsDesription = paramsDesription;
        }
        public Type[] getParamsTypes()
        {
            return paramsTypes;
        }
        public void setParamsTypes(Type[] paramsTypes)
        {
            this.paramsTypes = paramsTypes;
        }
        /// <summary>
        /// Keeps only each parameter's declared type, in declaration order; names and attributes
        /// are dropped.
        /// </summary>
        public void setParamsTypes(ParameterInfo[] paramsInfoTypes)
        {
            paramsTypes = new Type[paramsInfoTypes.Length];
            for (int c = 0; c < paramsInfoTypes.Length; c++)
            {
                paramsTypes[c] = paramsInfoTypes[c].ParameterType;
            }
        }

        public object getReturnType()
        {
            return returnType;
        }

        public void setReturnType(object returnType)
        {
            this.returnType = returnType;
        }
    }
}
