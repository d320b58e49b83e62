/*
 * Decides whether this machine is licensed by combining a licence web service with a local text
 * file kept beside the executing assembly. CheckWSLicenceSync runs the service call on a
 * BackgroundWorker. Its completion handler stores the answer in the shared static WSLicenceResult
 * and, if no file exists yet, writes one holding the processor id and a date line. That date line
 * packs a last-connection date, a two-digit checksum and a licence end date. EmergencyLicence
 * writes such a line and reads the file back through CheckLicenceFile, which compares the
 * processor id and grades the end date against today. All state is static and shared by every
 * caller.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.Principal;
using System.Windows;
using MileLio.Commons.Properties;
using MileLio.Commons.WSLicenceManager;

namespace MileLio.Commons.Utils
{
    public class LicenceManager
    {
        # region Variables

        /// <summary>
        /// Parametros que se envían al WebService de manejo de licencias
        /// </summary>
        private static string CodigoEmpresa;
        private static string CodigoSucursal;
        /// <summary>
        /// CPUId, NombrePC and UsuarioWindows are filled by LoadWSParameters on the worker thread
        /// just before each service call.
        /// </summary>
        private static string CPUId;
        private static string NombrePC;
        private static string UsuarioWindows;
        private static string NombreAplicacion;

        #endregion

        # region Atributos Web Service

        /// <summary>
        /// Instancia al WebService de manejo de licencias
        /// </summary>
        private static WSLicenseManagerServiceSoapClient WsInstance = null;
        /// <summary>
        /// Nombre del archivo de licencia
        /// </summary>
        private static string LicenceFileName = "Licence.txt";

        /// <summary>
        /// Formato de fechas sin separador
        /// </summary>
        private static string DATE_FORMAT = "yyMMdd";
        /// <summary>
        /// Fecha de vencimiento de la licencia obtenida del WebService.
        /// </summary>
        private static DateTime DATE_WS = DateTime.Today.AddDays(30);

        /// <summary>
        /// BackgroundWorker encargado de la llamada al WebService
        /// </summary>
        private static BackgroundWorker bgWorker;

        /// <summary>
        /// Resultado de la consulta al WebServer
        /// </summary>
        private static bool? WSLicenceResult;

        #endregion

        /// <summary>
        /// Retorna si la licencia es válida.
        /// El control de licencias no se realiza, la licencia se asume siempre válida.
        /// </summary>
        /// <param name="codigoEmpresa"></param>
        /// <param name="codigoSucursal"></param>
        /// <param name="nombreAplicacion"></param>
        /// <returns></returns>
        public static bool IsValidLicence(string codigoEmpresa, string codigoSucursal, string nombreAplicacion)
        {
            return true;
        }

        /// <summary>
        /// Starts the service check on a new BackgroundWorker and blocks the calling thread in an
        /// empty loop until the worker stops being busy, then returns the stored answer. Each call
        /// replaces the shared bgWorker and wires the completion handler that can also create the
        /// licence file.
        /// </summary>
        public static bool CheckWSLicenceSync()
        {
            bool retorno = false;
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerExpiredLicence_RunWorkerCompleted);
            bgWorker.RunWorkerAsync();

            while (bgWorker.IsBusy)
            {
                //Quedarse hasta que obtenga licencia
            }

            // A null WSLicenceResult, meaning no boolean answer was stored, counts as not
            // licensed.
            retorno = WSLicenceResult.HasValue ? WSLicenceResult.Value : false;

            return retorno;
        }

        /// <summary>
        /// Writes the given date line as the second line of the licence file, either replacing that
        /// line or creating a file whose first line is this machine's processor id, and then
        /// re-reads the file. Returns true only for VALID or VALID_NEAR_TO_EXPIRE; any exception
        /// gives false.
        /// </summary>
        public static bool EmergencyLicence(string licence)
        {
            bool retorno = false;
            try
            {
                string licencePath = GetLicenceFilePath();
                // If the existing file has fewer than two lines, UpdateLicenceFile changes
                // nothing, so the check below still sees the old content.
                if (File.Exists(licencePath))
                    UpdateLicenceFile(licence);
                else
                    GenerateNewLicenceFile(licence);

                LicenceFileState licenceFileState = CheckLicenceFile();
                if (licenceFileState == LicenceFileState.VALID || licenceFileState == LicenceFileState.VALID_NEAR_TO_EXPIRE)
                    retorno = true;
            }
            catch (Exception)
            {
                retorno = false;
            }
            return retorno;
        }

        /// <summary>
        /// A missing file and any exception both map to NOT_FOUND, so callers cannot tell an
        /// unreadable file from an absent one.
        /// </summary>
        private static LicenceFileState CheckLicenceFile()
        {
            LicenceFileState licenceFileState;

            try
            {
                string licenceFilePath = GetLicenceFilePath();
                if (File.Exists(licenceFilePath))
                {
                    //Abrir el archivo y verificar la licencia
                    licenceFileState = SearchAndOpenLicenceFile(licenceFilePath);
                }
                else
                {
                    licenceFileState = LicenceFileState.NOT_FOUND;
                }
            }
            catch (Exception)
            {
                licenceFileState = LicenceFileState.NOT_FOUND;
            }

            return licenceFileState;
        }

        private static void CheckWSLicence()
        {

        }

        private static string GetLicenceFilePath()
        {
            string actualPath;
            actualPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            // CodeBase is a file URI. After GetDirectoryName it begins with the six characters
            // "file:\", which are dropped here to get a plain directory path.
            actualPath = actualPath.Substring(6, actualPath.Length - 6);
            actualPath = Path.Combine(actualPath, LicenceFileName);
            return actualPath;
        }

        private static LicenceFileState SearchAndOpenLicenceFile(string licenceFilePath)
        {
            LicenceFileState retorno;
            string line = "";
            string cpuIdLine = "";
            string dateLine = "";
            try
            {
                if (File.Exists(licenceFilePath))
                {
                    int contLines = 0;
                    StreamReader inputFile = new StreamReader(licenceFilePath);
                    while ((line = inputFile.ReadLine()) != null)
                    {
                        // Only the first line (processor id) and the second line (date line) are
                        // kept; any further lines are counted but ignored.
                        if (contLines == 0)
                            cpuIdLine = line;
                        else if (contLines == 1)
                            dateLine = line;
                        contLines++;
                    }
                    inputFile.Close();

                    // The first line must equal this processor's id exactly, so a file copied from
                    // another machine is INVALID; only a matching file goes on to date validation.
                    if (GetCPUId().Equals(cpuIdLine))
                        retorno = ValidateDates(dateLine);
                    else
                        retorno = LicenceFileState.INVALID;
                }
                else
                    retorno = LicenceFileState.NOT_FOUND;
            }
            catch (Exception)
            {
                retorno = LicenceFileState.NOT_FOUND;
            }
            return retorno;
        }

        private static bool GenerateNewLicenceFile(string licenceDates)
        {
            bool retorno = false;
            try
            {
                string licenceFilePath = GetLicenceFilePath();
                if (!string.IsNullOrEmpty(licenceFilePath))
                {
                    // Creating and closing the file first truncates any earlier content, so the
                    // OpenOrCreate stream below cannot leave trailing bytes from a longer previous
                    // file.
                    File.Create(licenceFilePath).Close();
                    FileStream fs = new FileStream(licenceFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                    StreamWriter m_WriteData = new StreamWriter(fs);
                    //Parametros del archivo
                    //1- CPUID
                    //2- Fecha Ultima Conexion + cod control(2) + FechaLicencia;
                    m_WriteData.WriteLine(GetCPUId());
                    // licenceDates is written as given. An empty string, which is what
                    // GenerateDateLine returns when its checksum is zero, gives a second line that
                    // ValidateDates rates INVALID.
                    m_WriteData.WriteLine(licenceDates);
                    m_WriteData.Close(); 
                }
            }
            catch (Exception)
            {
            }
            return retorno;
        }

        private static void SaveLicenceFile()
        {

        }
        
        private static bool UpdateLicenceFile(string licenceDates)
        {
            bool retorno = false;
            try
            {
                string licenceFilePath = GetLicenceFilePath();
                string[] lines = File.ReadAllLines(licenceFilePath);
                for (int i = 0 ; i < lines.Length; i++)
                {
                    // Only index 1, the date line, is replaced. The processor id line and any
                    // extra lines are written back unchanged, and a file with fewer than two lines
                    // is rewritten as it was.
                    if (i == 1)
                        lines[i] = licenceDates;
                }
                File.WriteAllLines(licenceFilePath, lines);
                retorno = true;
            }
            catch (Exception)
            {
            }
            return retorno;
        }

        private static LicenceFileState ValidateDates(string strDates)
        {
            // Expects the 14-character layout built by GenerateDateLine: characters 0-5 are the
            // last connection as yyMMdd, 6-7 the checksum, and 8-13 the licence end date. A
            // shorter or non-numeric string, including a malformed last-connection prefix, throws
            // inside the try and leaves INVALID.
            LicenceFileState retorno = LicenceFileState.INVALID;
            try
            {
                if (!string.IsNullOrEmpty(strDates))
                {
                    CultureInfo myCulture = new CultureInfo("es-UY");
                    DateTime lastConexionDate = DateTime.ParseExact(strDates.Substring(0, 6), DATE_FORMAT, myCulture, DateTimeStyles.None);
                    DateTime dateLicence = DateTime.ParseExact(strDates.Substring(8, 6), DATE_FORMAT, myCulture, DateTimeStyles.None);
                    if (ValidateCode(strDates))
                    {
                        // An end date 6 or more days after today gives VALID, 1 to 5 days gives
                        // VALID_NEAR_TO_EXPIRE, and today or earlier keeps INVALID. For example,
                        // an end date 3 days ahead fails the first test, since today+5 is not
                        // earlier than it, but passes the second.
                        if (DateTime.Today.AddDays(5) < dateLicence)
                            retorno = LicenceFileState.VALID;
                        else if (dateLicence > DateTime.Today && DateTime.Today.AddDays(5) >= dateLicence)
                            retorno = LicenceFileState.VALID_NEAR_TO_EXPIRE;
                    }
                } 
            }
            catch (Exception)
            {
            }
            return retorno;
        }

        private static bool ValidateCode(string strDates)
        {
            bool retorno = false;
            try
            {
                // The characters at positions 6 and 7 hold the expected total, and every other
                // character must be a single digit whose values add up to it. For "11111112111111"
                // the code is 12 and the twelve remaining ones sum to 12, so it passes. Any
                // non-digit makes int.Parse throw and gives false.
                int code = int.Parse(strDates.Substring(6, 2));
                int countCode = 0;
                for (int i = 0; i < strDates.Length; i++)
                {
                    if (i != 6 && i != 7)
                        countCode += int.Parse(strDates.Substring(i, 1));
                }
                retorno = code == countCode;
            }
            catch (Exception)
            {
                retorno = false;
            }
            return retorno;
        }

        private static string GenerateDateLine(DateTime lastConexionDate, DateTime licenceDate)
        {
            string retorno = "";
            // A code of 0, which is also what GenerateCode returns on failure, yields an empty
            // string.
            int code = GenerateCode(lastConexionDate, licenceDate);

            if (code > 0)
            {
                retorno +=  lastConexionDate.ToString(DATE_FORMAT);
                // Padding to two characters keeps the licence date starting at position 8, where
                // ValidateDates reads it. Eight digits sum to at most 72, so two characters always
                // suffice.
                if (code < 10)
                    retorno += "0" + code;
                else
                    retorno += code;
                retorno += licenceDate.ToString(DATE_FORMAT);
            }
            return retorno;
        }

        private static int GenerateCode(DateTime lastConexionDate, DateTime licenceDate)
        {
            int cont = 0;
            try
            {
                // Sums the first four characters of each date's ToString() text under the current
                // culture. A non-digit among them makes int.Parse throw and the result 0.
                for (int i = 0; i < 4; i++)
                {
                    cont += int.Parse(lastConexionDate.ToString().Substring(i, 1));
                    cont += int.Parse(licenceDate.ToString().Substring(i, 1));
                }
            }
            catch (Exception)
            {
                cont = 0;
            }
            return cont;
        }

        /// <summary>
        /// Obtiene o inicializa la instancia al WebService de manejo de licencias
        /// </summary>
        /// <returns></returns>
        private static WSLicenseManagerServiceSoapClient GetWSInstance()
        {
            // Creates the client once and reuses that same instance for every later call.
            if (WsInstance == null)
                WsInstance = new WSLicenseManagerServiceSoapClient();

            return WsInstance;
        }

        /// <summary>
        /// Se ejecuta cuando se comienza una ejecución en el websercie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on the worker thread. Any exception, including one from the service call,
                // is swallowed, which leaves e.Result null so the completion handler stores null.
                LoadWSParameters();
                e.Result = GetWSInstance().CheckLicence(CodigoEmpresa, CodigoSucursal, CPUId, NombrePC, UsuarioWindows, NombreAplicacion);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Se ejecuta cuando se completa la ejecución en el webservice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    // An e.Result that is not a boolean becomes null; the branches below take no
                    // further action.
                    WSLicenceResult = e.Result as bool?;
                    if (WSLicenceResult != null && WSLicenceResult.Value)
                    {
                        //Significa que el webservice devolvió licencia OK
                    }
                    else if (WSLicenceResult != null && !WSLicenceResult.Value)
                    {
                        //Significa que el webservice devolvió licencia Vencida
                    }
                }
                else
                {
                    //NO SE COMPLETO LA EJECUCIÓN con éxito
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Se ejecuta cuando se completa la ejecución en el webservice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void bgWorkerExpiredLicence_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    WSLicenceResult = e.Result as bool?;
                    // A true answer writes a new file only when none exists, using today as the
                    // last connection and DATE_WS as the end date. DATE_WS is computed once when
                    // the type is initialized, so it is 30 days after the class was first used in
                    // the process. An existing file is left untouched.
                    if (WSLicenceResult != null && WSLicenceResult.Value)
                    {
                        //Significa que el webservice devolvió licencia OK
                        //Generar el archivo de licencia si no existe
                        if (!File.Exists(GetLicenceFilePath()))
                            GenerateNewLicenceFile(GenerateDateLine(DateTime.Today, DATE_WS));

                        //Forzar el WSLicence true
                        WSLicenceResult = true;
                    }
                    else if (WSLicenceResult != null && !WSLicenceResult.Value)
                    {
                        //Significa que el webservice devolvió licencia Vencida
                        if (!File.Exists(GetLicenceFilePath()))
                            GenerateNewLicenceFile(GenerateDateLine(DateTime.Today, DateTime.MinValue));

                        // A false answer, like the failed call below, writes a file only when none
                        // exists, with DateTime.MinValue as the end date, so such a file does not
                        // rate as current.
                        WSLicenceResult = false;
                    }
                }
                else
                {
                    if (!File.Exists(GetLicenceFilePath()))
                        GenerateNewLicenceFile(GenerateDateLine(DateTime.Today, DateTime.MinValue));
                    // A call that raised an error forces the result to false, whatever file
                    // exists.
                    WSLicenceResult = false;

                    //NO SE COMPLETO LA EJECUCIÓN con éxito
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Inicializa los parámetros para mandar a validar licencia
        /// </summary>
        private static void LoadWSParameters()
        {
            // Exceptions are swallowed, so a failure leaves these fields at their previous values
            // (null on the first call), and the service is still called.
            try
            {
                CPUId = GetCPUId();
                NombrePC = Environment.MachineName;
                UsuarioWindows = WindowsIdentity.GetCurrent().Name;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Obtiene el CPUId del procesador
        /// </summary>
        /// <returns></returns>
        private static string GetCPUId()
        {
            string cpuInfo = "";
            // Queries WMI for Win32_Processor and keeps the ProcessorId of the first processor
            // returned. With no processors the result is an empty string.
            ManagementObjectSearcher mbs = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor");
            ManagementObjectCollection mbsList = mbs.Get();
            foreach (ManagementObject mo in mbsList)
            {
                cpuInfo = (String)mo["ProcessorId"];
                break;
            }
            return cpuInfo;
        }
    }
}
