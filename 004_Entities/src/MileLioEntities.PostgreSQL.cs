namespace MileLio.Entities
{
    public partial class MileLioEntities
    {
        /// <summary>
        /// La base de MileLio es PostgreSQL: su proveedor de EF queda registrado bajo el nombre invariante
        /// System.Data.SqlClient (el que nombran las cadenas de conexión) antes de que el primer contexto cargue el modelo.
        /// </summary>
        static MileLioEntities()
        {
            EFPostgreSQL.FabricaPostgreSQL.Registrar();
        }
    }
}
