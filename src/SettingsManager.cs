/*
 * Holds the application's persistent settings in memory and moves them to and from a flat XML file
 * whose path is given to the constructor. SaveSettings writes each persisted property as one child
 * element of a Settings root, converting each value with ToString. LoadSettings reads that root's
 * children back by element name and converts the text to each property's type. The two methods
 * share only the properties and the file name, so every element name SaveSettings writes must
 * match a case label in LoadSettings for that value to round-trip. Nothing enforces call order: if
 * LoadSettings runs first and the file is missing, the properties keep their defaults.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace ElmeRel
{
    /// <summary>
    /// A plain holder with no validation: setters accept any value, and no range checks, such as a
    /// minimum RPM below its maximum, are made here.
    /// </summary>
    public class SettingsManager
    {
        /// <summary>
        /// Only stores the path and touches no file until LoadSettings or SaveSettings is called.
        /// Until then every property keeps its type default (0, false, null, or the enum's zero
        /// value).
        /// </summary>
        public SettingsManager(string filename)
        {
            this.XMLfileName = filename;
        }

        /// <summary>
        /// Saved and loaded as raw text with no parsing, so it holds whatever version string was
        /// last written.
        /// </summary>
        public string AppVersion { get; set; }
        /// <summary>
        /// This class never changes this flag itself, so whatever the caller sets before
        /// SaveSettings is what the next LoadSettings returns.
        /// </summary>
        public bool FirstRun { get; set; }
        /// <summary>
        /// Connected and CanConnect, like SelectedForce and SelectedRPM, are never written by
        /// SaveSettings or read by LoadSettings, so they last only for the current run.
        /// </summary>
        public bool Connected { get; set; }
        public bool CanConnect { get; set; }
        /// <summary>
        /// Stored as the enum member's name. LoadSettings recognises only N, kgf and lbf and leaves
        /// this unchanged for any other text.
        /// </summary>
        public MainForm.Units SensorUnits { get; set; }
        public string ComPortName { get; set; }

        //Main form location and size
        public int MainFormXloc { get; set; }
        public int MainFormYloc { get; set; }
        public int MainFormWidth { get; set; }
        public int MainFormHeight { get; set; }

        //Operaiting Gears Max and Minimum RPM's
        public int GearNum { get; set; }
        public int Gear1MaxRPM { get; set; }
        public int Gear2MaxRPM { get; set; }
        public int Gear3MaxRPM { get; set; }
        public int Gear4MaxRPM { get; set; }
        public int Gear1MinRPM { get; set; }
        public int Gear2MinRPM { get; set; }
        public int Gear3MinRPM { get; set; }
        public int Gear4MinRPM { get; set; }
        public int MainSpindleMaxRPM { get; set; }

        //Live Testing RPM and Grip Force Defaults
        public double SelectedForce { get; set; }

        public double SelectedRPM { get; set; }        

        //Data Collection Settings
        public bool EnableDataCollection { get; set; }
        public string ExcelFileName { get; set; }
        public string ExcelFilePath { get; set; }

        //Log File Settings
        public bool WriteLogFile { get; set; }
        public string LogFileName { get; set;}
        public string LogFilePath { get; set; }

        //Misc.
        public bool AlwaysOnTop { get; set; }                
        public bool StartSamplingAutomatically { get; set; }
        public bool StopSamplingAutomatically { get; set; }
        public double SamplingInterval { get; set; }
        /// <summary>
        /// The path used by both SaveSettings and LoadSettings; it is not itself saved or loaded.
        /// </summary>
        public string XMLfileName { get; set; }

        //Automatic testing
        public int AutomaticTestMaxRPM { get; internal set; }
        /// <summary>
        /// The setters are internal, so only code in this assembly, such as LoadSettings, can
        /// change these two values.
        /// </summary>
        public int AutomaticTestStepsRPM { get; internal set; }
        public string DefaultTestProgramPath { get; set; }
        public string ForceTestProgramName { get; set; }
        public string DwellAddress { get; set; }
        /// <summary>
        /// Saved as True or False like the other flags. LoadSettings treats any text other than
        /// exactly True as false.
        /// </summary>
        public bool DwellInMilliseconds { get; set;}
        public int DwellAmount { get; set; }

        //Program Settings
        public string DefaultUserProgramPath { get; set; }
        public string DefaultUserProgramFileName { get; set;}

        /// <summary>
        /// Method for saving all default settings to XML file
        /// </summary>
        public void SaveSettings()
        {
            // Indenting puts each setting on its own line. NewLineOnAttributes affects only
            // attributes, and every value here is written as an element.
            XmlWriterSettings mySettings = new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = false,
                NewLineOnAttributes = true                
            };
            // Declared outside the try so the finally block can close it. It stays null if
            // XmlWriter.Create throws, which the null-conditional Close handles.
            XmlWriter writer = null;

            try
            {
                // Creating the writer creates or overwrites the file at once. A null or empty name
                // throws an ArgumentException subtype, which is swallowed below. Errors not caught
                // below, such as a missing directory or denied access, reach the caller after
                // finally runs.
                writer = XmlWriter.Create(XMLfileName, mySettings);

                //Write XML Header
                writer.WriteStartDocument();
                // This is the root element. LoadSettings iterates only its direct children, so
                // every setting must be written as a direct child with no nesting.
                writer.WriteStartElement("Settings");

                //Write App Version, First Run, and Main Form Settings
                writer.WriteElementString("AppVersion", AppVersion);
                // bool.ToString yields exactly True or False, which is the text LoadSettings
                // compares against.
                writer.WriteElementString("FirstRun", FirstRun.ToString());
            
                //Main form startup location and size
                writer.WriteElementString("MainFormXloc", MainFormXloc.ToString());
                writer.WriteElementString("MainFormYloc", MainFormYloc.ToString());
                // Element names need not match property names, but they must match the case labels
                // in LoadSettings. Width and height are stored as MainFormSizeWidth and
                // MainFormSizeHeight, and GearNum below is stored as LeftGearNum.
                writer.WriteElementString("MainFormSizeWidth", MainFormWidth.ToString());
                writer.WriteElementString("MainFormSizeHeight", MainFormHeight.ToString());

                //Default COM port
                writer.WriteElementString("COMportName", ComPortName);

                //Default sensor units (lbf, kgf, N)
                writer.WriteElementString("Units", SensorUnits.ToString());

                //Selected Gear and Min/Max RPM for each gear
                writer.WriteElementString("LeftGearNum", GearNum.ToString());
                // Integers are written as plain digits, e.g. 3500 becomes "3500", which
                // Convert.ToInt32 in LoadSettings reads back.
                writer.WriteElementString("Gear1MaxRPM", Gear1MaxRPM.ToString());
                writer.WriteElementString("Gear2MaxRPM", Gear2MaxRPM.ToString());
                writer.WriteElementString("Gear3MaxRPM", Gear3MaxRPM.ToString());
                writer.WriteElementString("Gear4MaxRPM", Gear4MaxRPM.ToString());
                writer.WriteElementString("Gear1MinRPM", Gear1MinRPM.ToString());
                writer.WriteElementString("Gear2MinRPM", Gear2MinRPM.ToString());
                writer.WriteElementString("Gear3MinRPM", Gear3MinRPM.ToString());
                writer.WriteElementString("Gear4MinRPM", Gear4MinRPM.ToString());
                writer.WriteElementString("MainSpindleMaxRPM", MainSpindleMaxRPM.ToString());

                //Save default data collection settings
                writer.WriteElementString("EnableDataCollection", EnableDataCollection.ToString());
                writer.WriteElementString("ExcelFileName", ExcelFileName);
                writer.WriteElementString("ExcelFilePath", ExcelFilePath);

                //Save log file settings
                writer.WriteElementString("WriteLogFile", WriteLogFile.ToString());
                writer.WriteElementString("LogFileName", LogFileName);
                writer.WriteElementString("LogFilePath", LogFilePath);

                //Always on top setting
                writer.WriteElementString("AlwaysOnTop", AlwaysOnTop.ToString());
                writer.WriteElementString("StartSamplingAutomatically", StartSamplingAutomatically.ToString());
                writer.WriteElementString("StopSamplingAutomatically", StopSamplingAutomatically.ToString());
                writer.WriteElementString("SamplingInterval", SamplingInterval.ToString());                

                //Automatic testing default settings
                writer.WriteElementString("AutomaticTestMaxRPM", AutomaticTestMaxRPM.ToString());
                writer.WriteElementString("AutomaticTestStepsRPM", AutomaticTestStepsRPM.ToString());
                writer.WriteElementString("DefaultTestProgramPath", DefaultTestProgramPath);
                writer.WriteElementString("ForceTestProgramName", ForceTestProgramName);
                writer.WriteElementString("DwellAddress", DwellAddress);
                writer.WriteElementString("DwellInMilliseconds", DwellInMilliseconds.ToString());
                writer.WriteElementString("DwellAmount", DwellAmount.ToString());

                //Program settings
                writer.WriteElementString("DefaultUserProgramPath", DefaultUserProgramPath);
                writer.WriteElementString("DefaultUserProgramFileName", DefaultUserProgramFileName);

                // Closes the Settings root before ending the document; WriteEndDocument would also
                // close any element still open.
                writer.WriteEndElement();
                writer.WriteEndDocument();

                // Flushes the buffered output to disk and releases the file.
                writer.Close();
            }//End Try
            catch (XmlException) { }
            catch (FileNotFoundException) { }
            catch (ArgumentException) { }
            finally
            {
                // The file is released after a failed write too.
                writer?.Close();
            }
        }

        /// <summary>
        /// Method for loading all default settings from XML file
        /// </summary>
        public void LoadSettings()
        {
            // The whole file is parsed into memory before any property is set, so a malformed file
            // throws here and leaves every property as it was.
            XmlDocument doc = new XmlDocument();
            // With no resolver set, external entities and DTDs referenced by the file are not
            // fetched.
            doc.XmlResolver = null;

            try
            {
                // A missing file throws FileNotFoundException, which is ignored, so the properties
                // keep whatever values they had before the call. A missing folder raises
                // DirectoryNotFoundException instead, which reaches the general handler and is
                // shown in a message box.
                doc.Load(XMLfileName);

                // Only direct children of the root are visited, and their order does not matter.
                // Unknown names, including comment nodes, match no case and are skipped. A setting
                // absent from the file keeps its current value, and if a name appears twice the
                // later one wins.
                foreach (XmlNode element in doc.DocumentElement.ChildNodes)
                {
                    switch (element.Name)
                    {
                        //Load App Version
                        case "AppVersion":
                            AppVersion = element.InnerText;
                            break;
                        //Load First Run
                        case "FirstRun":
                            // An exact, case-sensitive match on True; False, true, empty or any
                            // other text all give false.
                            FirstRun = element.InnerText == "True" ? true : false;
                            break;
                        case "MainFormXloc":
                            // Convert.ToInt32 throws on empty, non-numeric or out-of-range text
                            // (e.g. 3000000000). The general handler then shows the message and
                            // the loop stops, so settings earlier in the file are already applied
                            // and later ones are not.
                            MainFormXloc = Convert.ToInt32(element.InnerText);
                            break;
                        case "MainFormYloc":
                            MainFormYloc = Convert.ToInt32(element.InnerText);
                            break;
                        case "MainFormSizeWidth":
                            MainFormWidth = Convert.ToInt32(element.InnerText);
                            break;
                        case "MainFormSizeHeight":
                            MainFormHeight = Convert.ToInt32(element.InnerText);
                            break;

                        //Default COM port
                        case "COMportName":
                            ComPortName = element.InnerText;
                            break;

                        //Default sensor units (lbf, kgf, N)
                        case "Units":
                            // Compared case-sensitively against the enum names that SaveSettings
                            // writes through ToString.
                            switch (element.InnerText)
                            {
                                case "N":
                                    SensorUnits = MainForm.Units.N;
                                    break;
                                case "kgf":
                                    SensorUnits = MainForm.Units.kgf;
                                    break;
                                case "lbf":
                                    SensorUnits = MainForm.Units.lbf;
                                    break;
                                // Unrecognised unit text keeps the previous SensorUnits rather
                                // than resetting it.
                                default:
                                    break;
                            }//End switch
                            break;

                        //Selected Gear and Min/Max RPM for each gear
                        case "LeftGearNum":
                            // Read from the LeftGearNum element, which SaveSettings writes for
                            // GearNum.
                            GearNum = Convert.ToInt32(element.InnerText);
                            break;
                        case "Gear1MaxRPM":
                            Gear1MaxRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "Gear2MaxRPM":
                            Gear2MaxRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "Gear3MaxRPM":
                            Gear3MaxRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "Gear4MaxRPM":
                            Gear4MaxRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "Gear1MinRPM":
                            Gear1MinRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "Gear2MinRPM":
                            Gear2MinRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "Gear3MinRPM":
                            Gear3MinRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "Gear4MinRPM":
                            Gear4MinRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "MainSpindleMaxRPM":
                            MainSpindleMaxRPM = Convert.ToInt32(element.InnerText);
                            break;

                        //Data Collection Settings
                        case "EnableDataCollection":
                            EnableDataCollection = element.InnerText == "True" ? true : false;
                            break;
                        case "ExcelFileName":
                            ExcelFileName = element.InnerText;
                            break;
                        case "ExcelFilePath":
                            ExcelFilePath = element.InnerText;
                            break;

                        //Log File Settings
                        case "WriteLogFile":
                            WriteLogFile = element.InnerText == "True" ? true : false;
                            break;
                        case "LogFileName":
                            LogFileName = element.InnerText;
                            break;
                        case "LogFilePath":
                            LogFilePath = element.InnerText;
                            break;

                        //Always on top setting
                        case "AlwaysOnTop":
                            AlwaysOnTop = element.InnerText == "True" ? true : false;
                            break;

                        //Sampling settings
                        case "StartSamplingAutomatically":
                            StartSamplingAutomatically = element.InnerText == "True" ? true : false;
                            break;
                        case "StopSamplingAutomatically":
                            StopSamplingAutomatically = element.InnerText == "True" ? true : false;
                            break;
                        case "SamplingInterval":
                            // Bad text here stops the loop through the general handler, the same
                            // as for the integer fields.
                            SamplingInterval = Convert.ToDouble(element.InnerText);
                            break;

                        //Automatic Test settings
                        case "AutomaticTestMaxRPM":
                            AutomaticTestMaxRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "AutomaticTestStepsRPM":
                            AutomaticTestStepsRPM = Convert.ToInt32(element.InnerText);
                            break;
                        case "DefaultTestProgramPath":
                            DefaultTestProgramPath = element.InnerText;
                            break;
                        case "ForceTestProgramName":
                            ForceTestProgramName = element.InnerText;
                            break;
                        case "DwellAddress":
                            DwellAddress = element.InnerText;
                            break;
                        case "DwellInMilliseconds":
                            DwellInMilliseconds = element.InnerText == "True" ? true : false;
                            break;
                        case "DwellAmount":
                            DwellAmount = Convert.ToInt32(element.InnerText);
                            break;

                        //Program settings
                        case "DefaultUserProgramPath":
                            DefaultUserProgramPath = element.InnerText;
                            break;
                        case "DefaultUserProgramFileName":
                            DefaultUserProgramFileName = element.InnerText;
                            break;
                    }//End switch
                }
            }//End try
            catch (XmlException) { }
            catch (FileNotFoundException) { }
            catch (ArgumentException) { }
            catch (Exception e)
            {
                // Any other failure, such as a number that will not convert, is reported to the
                // user. C# requires this general catch to come after the more specific handlers
                // above.
                MessageBox.Show(e.Message);
            }
        }
    }
}
