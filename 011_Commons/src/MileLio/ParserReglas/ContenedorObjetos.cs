/*
 * Context for rule evaluation holding two maps from upper-cased names to values, one for objects
 * and one for business variables, so lookups ignore case. Objects can be overwritten, and a
 * missing one reads as null. Business variables are add-only, so setting the same name twice
 * throws. CreateNewContext makes a child context with its own copies of both maps, so entries
 * added later do not reach the parent, while the stored values themselves are shared.
 */
using System;
using System.Collections.Generic;
using Brilania.PromocionesCommons.Exceptions;
using Brilania.PromocionesCommons.Interfaces;
namespace MileLio.ParserReglas
{
    public class ContenedorObjetos
    {
        private Dictionary<String, Object> hashObjetos = new Dictionary<String, Object>();
        private Dictionary<String, Object> hashVariablesNegocio = new Dictionary<String, Object>();

        internal ContenedorObjetos()
        {
        }

        public Object getProperty(String key)
        {
            try
            {
                // A missing key raises KeyNotFoundException, which the catch turns into null.
                return hashObjetos[key.ToUpper()];
            }
            catch
            {
                return null;
            }
        }
        public void setProperty(String prop, Object val)
        {
            hashObjetos[prop.ToUpper()] = val;
        }
        public Object getBusinessVariable(String key)
        {
            object oreturn = null;
            hashVariablesNegocio.TryGetValue(key.ToUpper(), out oreturn);
            return oreturn;
        }
        public void setBusinessVariable(String prop, Object val)
        {
            // Dictionary.Add throws ArgumentException when the upper-cased name already exists.
            hashVariablesNegocio.Add(prop.ToUpper(), val);
        }
        public override string ToString()
        {
            return "Contenedor de Objetos: (" + hashObjetos.Count + "," + hashVariablesNegocio.Count + ")";
        }
        internal ContenedorObjetos CreateNewContext()
        {
            ContenedorObjetos c = new ContenedorObjetos();
            foreach (KeyValuePair<String, object> kvp in hashObjetos)
            {
                c.hashObjetos.Add(kvp.Key, kvp.Value);
            }
            foreach (KeyValuePair<String, object> kvp in hashVariablesNegocio)
            {
                c.hashVariablesNegocio.Add(kvp.Key, kvp.Value);
            }
            return c;
        }

        public void setInvoice(IInvoice invoice)
        {
            // The invoice is stored under both keys, so paths rooted at either name resolve to it.
            setProperty("Factura", invoice);
            setProperty("Invoice", invoice);
        }
    }
}
