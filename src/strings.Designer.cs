namespace ElmeRel {
    /// <summary>
    ///   Classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para acrescentar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente,
    // ou remova gerador de acesso diretamente e Cadeia de Caracteres.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal strings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ElmeRel.strings", typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string at {
            get {
                return ResourceManager.GetString("at", resourceCulture);
            }
        }
        
        internal static string Auto_Start_Sampling {
            get {
                return ResourceManager.GetString("Auto_Start_Sampling", resourceCulture);
            }
        }
        
        internal static string Auto_Stop_Sampling {
            get {
                return ResourceManager.GetString("Auto_Stop_Sampling", resourceCulture);
            }
        }
        
        internal static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string cancel_Test {
            get {
                return ResourceManager.GetString("cancel_Test", resourceCulture);
            }
        }
        
        internal static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        internal static string Connecting {
            get {
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }
        
        internal static string Connection_Canceled {
            get {
                return ResourceManager.GetString("Connection_Canceled", resourceCulture);
            }
        }
        
        internal static string date {
            get {
                return ResourceManager.GetString("date", resourceCulture);
            }
        }
        
        internal static string Disconnected {
            get {
                return ResourceManager.GetString("Disconnected", resourceCulture);
            }
        }
        
        internal static string Done {
            get {
                return ResourceManager.GetString("Done", resourceCulture);
            }
        }
        
        internal static string endDataCollection {
            get {
                return ResourceManager.GetString("endDataCollection", resourceCulture);
            }
        }
        
        internal static string Error1 {
            get {
                return ResourceManager.GetString("Error1", resourceCulture);
            }
        }
        
        internal static string Error10 {
            get {
                return ResourceManager.GetString("Error10", resourceCulture);
            }
        }
        
        internal static string Error2 {
            get {
                return ResourceManager.GetString("Error2", resourceCulture);
            }
        }
        
        internal static string Error3 {
            get {
                return ResourceManager.GetString("Error3", resourceCulture);
            }
        }
        
        internal static string Error4 {
            get {
                return ResourceManager.GetString("Error4", resourceCulture);
            }
        }
        
        internal static string Error5 {
            get {
                return ResourceManager.GetString("Error5", resourceCulture);
            }
        }
        
        internal static string Error6 {
            get {
                return ResourceManager.GetString("Error6", resourceCulture);
            }
        }
        
        internal static string estimated_time {
            get {
                return ResourceManager.GetString("estimated_time", resourceCulture);
            }
        }
        
        internal static string Execute {
            get {
                return ResourceManager.GetString("Execute", resourceCulture);
            }
        }
        
        internal static string Fill_In_The_Spindle_Informations {
            get {
                return ResourceManager.GetString("Fill_In_The_Spindle_Informations", resourceCulture);
            }
        }
        
        internal static string Force_Sensor_Connected {
            get {
                return ResourceManager.GetString("Force_Sensor_Connected", resourceCulture);
            }
        }
        
        internal static string Force_Sensor_Not_Connected {
            get {
                return ResourceManager.GetString("Force_Sensor_Not_Connected", resourceCulture);
            }
        }
        
        internal static string ForceKgf {
            get {
                return ResourceManager.GetString("ForceKgf", resourceCulture);
            }
        }
        
        internal static string ForceLbf {
            get {
                return ResourceManager.GetString("ForceLbf", resourceCulture);
            }
        }
        
        internal static string ForceN {
            get {
                return ResourceManager.GetString("ForceN", resourceCulture);
            }
        }
        
        internal static string Gcode1 {
            get {
                return ResourceManager.GetString("Gcode1", resourceCulture);
            }
        }
        
        internal static string Gcode2 {
            get {
                return ResourceManager.GetString("Gcode2", resourceCulture);
            }
        }
        
        internal static string Gcode3 {
            get {
                return ResourceManager.GetString("Gcode3", resourceCulture);
            }
        }
        
        internal static string left {
            get {
                return ResourceManager.GetString("left", resourceCulture);
            }
        }
        
        internal static string leftSpindle {
            get {
                return ResourceManager.GetString("leftSpindle", resourceCulture);
            }
        }
        
        internal static string Link_OK_SensorZeroIsSet {
            get {
                return ResourceManager.GetString("Link_OK_SensorZeroIsSet", resourceCulture);
            }
        }
        
        internal static string machine {
            get {
                return ResourceManager.GetString("machine", resourceCulture);
            }
        }
        
        internal static string machine_preparation {
            get {
                return ResourceManager.GetString("machine_preparation", resourceCulture);
            }
        }
        
        internal static string main {
            get {
                return ResourceManager.GetString("main", resourceCulture);
            }
        }
        
        internal static string mainSpindle {
            get {
                return ResourceManager.GetString("mainSpindle", resourceCulture);
            }
        }
        
        internal static string Manual_Test {
            get {
                return ResourceManager.GetString("Manual_Test", resourceCulture);
            }
        }
        
        internal static string Manual_Test_Message1 {
            get {
                return ResourceManager.GetString("Manual_Test_Message1", resourceCulture);
            }
        }
        
        internal static string Manual_Test_Message2 {
            get {
                return ResourceManager.GetString("Manual_Test_Message2", resourceCulture);
            }
        }
        
        internal static string Manual_Test_Message3 {
            get {
                return ResourceManager.GetString("Manual_Test_Message3", resourceCulture);
            }
        }
        
        internal static string Manual_Test_Message4 {
            get {
                return ResourceManager.GetString("Manual_Test_Message4", resourceCulture);
            }
        }
        
        internal static string Manual_Test_Message5 {
            get {
                return ResourceManager.GetString("Manual_Test_Message5", resourceCulture);
            }
        }
        
        internal static string Manual_Test_Recording {
            get {
                return ResourceManager.GetString("Manual_Test_Recording", resourceCulture);
            }
        }
        
        internal static string maxRPM {
            get {
                return ResourceManager.GetString("maxRPM", resourceCulture);
            }
        }
        
        internal static string Message1 {
            get {
                return ResourceManager.GetString("Message1", resourceCulture);
            }
        }
        
        internal static string Message2 {
            get {
                return ResourceManager.GetString("Message2", resourceCulture);
            }
        }
        
        internal static string minRPM {
            get {
                return ResourceManager.GetString("minRPM", resourceCulture);
            }
        }
        
        internal static string MirrorSettings {
            get {
                return ResourceManager.GetString("MirrorSettings", resourceCulture);
            }
        }
        
        internal static string no_zoom {
            get {
                return ResourceManager.GetString("no_zoom", resourceCulture);
            }
        }
        
        internal static string opened {
            get {
                return ResourceManager.GetString("opened", resourceCulture);
            }
        }
        
        internal static string Opening {
            get {
                return ResourceManager.GetString("Opening", resourceCulture);
            }
        }
        
        internal static string Point_Collected {
            get {
                return ResourceManager.GetString("Point_Collected", resourceCulture);
            }
        }
        
        internal static string Points_Collected {
            get {
                return ResourceManager.GetString("Points_Collected", resourceCulture);
            }
        }
        
        internal static string Read_Sensor_Info {
            get {
                return ResourceManager.GetString("Read_Sensor_Info", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string right {
            get {
                return ResourceManager.GetString("right", resourceCulture);
            }
        }
        
        internal static string rightSpindle {
            get {
                return ResourceManager.GetString("rightSpindle", resourceCulture);
            }
        }
        
        internal static string RPM {
            get {
                return ResourceManager.GetString("RPM", resourceCulture);
            }
        }
        
        internal static string RPM_available {
            get {
                return ResourceManager.GetString("RPM_available", resourceCulture);
            }
        }
        
        internal static string RPM_available1 {
            get {
                return ResourceManager.GetString("RPM_available1", resourceCulture);
            }
        }
        
        internal static string RPM_error10 {
            get {
                return ResourceManager.GetString("RPM_error10", resourceCulture);
            }
        }
        
        internal static string RPM_error11 {
            get {
                return ResourceManager.GetString("RPM_error11", resourceCulture);
            }
        }
        
        internal static string RPM_error12 {
            get {
                return ResourceManager.GetString("RPM_error12", resourceCulture);
            }
        }
        
        internal static string RPM_error13 {
            get {
                return ResourceManager.GetString("RPM_error13", resourceCulture);
            }
        }
        
        internal static string RPM_error14 {
            get {
                return ResourceManager.GetString("RPM_error14", resourceCulture);
            }
        }
        
        internal static string RPM_error20 {
            get {
                return ResourceManager.GetString("RPM_error20", resourceCulture);
            }
        }
        
        internal static string RPM_error21 {
            get {
                return ResourceManager.GetString("RPM_error21", resourceCulture);
            }
        }
        
        internal static string RPM_error22 {
            get {
                return ResourceManager.GetString("RPM_error22", resourceCulture);
            }
        }
        
        internal static string RPM_error23 {
            get {
                return ResourceManager.GetString("RPM_error23", resourceCulture);
            }
        }
        
        internal static string RPM_error24 {
            get {
                return ResourceManager.GetString("RPM_error24", resourceCulture);
            }
        }
        
        internal static string RPM_error30 {
            get {
                return ResourceManager.GetString("RPM_error30", resourceCulture);
            }
        }
        
        internal static string RPM_error31 {
            get {
                return ResourceManager.GetString("RPM_error31", resourceCulture);
            }
        }
        
        internal static string RPM_error32 {
            get {
                return ResourceManager.GetString("RPM_error32", resourceCulture);
            }
        }
        
        internal static string RPM_error33 {
            get {
                return ResourceManager.GetString("RPM_error33", resourceCulture);
            }
        }
        
        internal static string RPM_error34 {
            get {
                return ResourceManager.GetString("RPM_error34", resourceCulture);
            }
        }
        
        internal static string RPM_unavailable {
            get {
                return ResourceManager.GetString("RPM_unavailable", resourceCulture);
            }
        }
        
        internal static string Sampling_Interval {
            get {
                return ResourceManager.GetString("Sampling_Interval", resourceCulture);
            }
        }
        
        internal static string Sampling_Interval2 {
            get {
                return ResourceManager.GetString("Sampling_Interval2", resourceCulture);
            }
        }
        
        internal static string save_settings {
            get {
                return ResourceManager.GetString("save_settings", resourceCulture);
            }
        }
        
        internal static string scaling_chart {
            get {
                return ResourceManager.GetString("scaling_chart", resourceCulture);
            }
        }
        
        internal static string scaling_charts {
            get {
                return ResourceManager.GetString("scaling_charts", resourceCulture);
            }
        }
        
        internal static string Selected_Max_RPM {
            get {
                return ResourceManager.GetString("Selected_Max_RPM", resourceCulture);
            }
        }
        
        internal static string Sensor_Calibrated {
            get {
                return ResourceManager.GetString("Sensor_Calibrated", resourceCulture);
            }
        }
        
        internal static string Sensor_Connected {
            get {
                return ResourceManager.GetString("Sensor_Connected", resourceCulture);
            }
        }
        
        internal static string Sensor_Disconnected {
            get {
                return ResourceManager.GetString("Sensor_Disconnected", resourceCulture);
            }
        }
        
        internal static string sensor_resetting {
            get {
                return ResourceManager.GetString("sensor_resetting", resourceCulture);
            }
        }
        
        internal static string Sensor_succesfully_connected {
            get {
                return ResourceManager.GetString("Sensor_succesfully_connected", resourceCulture);
            }
        }
        
        internal static string SensorError1 {
            get {
                return ResourceManager.GetString("SensorError1", resourceCulture);
            }
        }
        
        internal static string serialNumber {
            get {
                return ResourceManager.GetString("serialNumber", resourceCulture);
            }
        }
        
        internal static string Set_Max_RPM {
            get {
                return ResourceManager.GetString("Set_Max_RPM", resourceCulture);
            }
        }
        
        internal static string spindle {
            get {
                return ResourceManager.GetString("spindle", resourceCulture);
            }
        }
        
        internal static string Start_Automatic_Test {
            get {
                return ResourceManager.GetString("Start_Automatic_Test", resourceCulture);
            }
        }
        
        internal static string Start_Manual_Test {
            get {
                return ResourceManager.GetString("Start_Manual_Test", resourceCulture);
            }
        }
        
        internal static string Start_Sampling {
            get {
                return ResourceManager.GetString("Start_Sampling", resourceCulture);
            }
        }
        
        internal static string Start_Test {
            get {
                return ResourceManager.GetString("Start_Test", resourceCulture);
            }
        }
        
        internal static string startDataCollection {
            get {
                return ResourceManager.GetString("startDataCollection", resourceCulture);
            }
        }
        
        internal static string Stop_Sampling {
            get {
                return ResourceManager.GetString("Stop_Sampling", resourceCulture);
            }
        }
        
        internal static string string1 {
            get {
                return ResourceManager.GetString("string1", resourceCulture);
            }
        }
        
        internal static string String10 {
            get {
                return ResourceManager.GetString("String10", resourceCulture);
            }
        }
        
        internal static string String11 {
            get {
                return ResourceManager.GetString("String11", resourceCulture);
            }
        }
        
        internal static string string12 {
            get {
                return ResourceManager.GetString("string12", resourceCulture);
            }
        }
        
        internal static string string13 {
            get {
                return ResourceManager.GetString("string13", resourceCulture);
            }
        }
        
        internal static string string14 {
            get {
                return ResourceManager.GetString("string14", resourceCulture);
            }
        }
        
        internal static string String15 {
            get {
                return ResourceManager.GetString("String15", resourceCulture);
            }
        }
        
        internal static string String16 {
            get {
                return ResourceManager.GetString("String16", resourceCulture);
            }
        }
        
        internal static string String17 {
            get {
                return ResourceManager.GetString("String17", resourceCulture);
            }
        }
        
        internal static string String18 {
            get {
                return ResourceManager.GetString("String18", resourceCulture);
            }
        }
        
        internal static string String19 {
            get {
                return ResourceManager.GetString("String19", resourceCulture);
            }
        }
        
        internal static string string2 {
            get {
                return ResourceManager.GetString("string2", resourceCulture);
            }
        }
        
        internal static string String20 {
            get {
                return ResourceManager.GetString("String20", resourceCulture);
            }
        }
        
        internal static string String21 {
            get {
                return ResourceManager.GetString("String21", resourceCulture);
            }
        }
        
        internal static string String22 {
            get {
                return ResourceManager.GetString("String22", resourceCulture);
            }
        }
        
        internal static string String23 {
            get {
                return ResourceManager.GetString("String23", resourceCulture);
            }
        }
        
        internal static string String24 {
            get {
                return ResourceManager.GetString("String24", resourceCulture);
            }
        }
        
        internal static string String25 {
            get {
                return ResourceManager.GetString("String25", resourceCulture);
            }
        }
        
        internal static string String26 {
            get {
                return ResourceManager.GetString("String26", resourceCulture);
            }
        }
        
        internal static string String27 {
            get {
                return ResourceManager.GetString("String27", resourceCulture);
            }
        }
        
        internal static string String28 {
            get {
                return ResourceManager.GetString("String28", resourceCulture);
            }
        }
        
        internal static string String29 {
            get {
                return ResourceManager.GetString("String29", resourceCulture);
            }
        }
        
        internal static string String3 {
            get {
                return ResourceManager.GetString("String3", resourceCulture);
            }
        }
        
        internal static string String30 {
            get {
                return ResourceManager.GetString("String30", resourceCulture);
            }
        }
        
        internal static string String31 {
            get {
                return ResourceManager.GetString("String31", resourceCulture);
            }
        }
        
        internal static string String32 {
            get {
                return ResourceManager.GetString("String32", resourceCulture);
            }
        }
        
        internal static string String33 {
            get {
                return ResourceManager.GetString("String33", resourceCulture);
            }
        }
        
        internal static string String34 {
            get {
                return ResourceManager.GetString("String34", resourceCulture);
            }
        }
        
        internal static string String35 {
            get {
                return ResourceManager.GetString("String35", resourceCulture);
            }
        }
        
        internal static string String36 {
            get {
                return ResourceManager.GetString("String36", resourceCulture);
            }
        }
        
        internal static string String37 {
            get {
                return ResourceManager.GetString("String37", resourceCulture);
            }
        }
        
        internal static string String38 {
            get {
                return ResourceManager.GetString("String38", resourceCulture);
            }
        }
        
        internal static string String39 {
            get {
                return ResourceManager.GetString("String39", resourceCulture);
            }
        }
        
        internal static string String4 {
            get {
                return ResourceManager.GetString("String4", resourceCulture);
            }
        }
        
        internal static string String40 {
            get {
                return ResourceManager.GetString("String40", resourceCulture);
            }
        }
        
        internal static string String41 {
            get {
                return ResourceManager.GetString("String41", resourceCulture);
            }
        }
        
        internal static string String42 {
            get {
                return ResourceManager.GetString("String42", resourceCulture);
            }
        }
        
        internal static string String43 {
            get {
                return ResourceManager.GetString("String43", resourceCulture);
            }
        }
        
        internal static string String44 {
            get {
                return ResourceManager.GetString("String44", resourceCulture);
            }
        }
        
        internal static string String45 {
            get {
                return ResourceManager.GetString("String45", resourceCulture);
            }
        }
        
        internal static string String46 {
            get {
                return ResourceManager.GetString("String46", resourceCulture);
            }
        }
        
        internal static string String47 {
            get {
                return ResourceManager.GetString("String47", resourceCulture);
            }
        }
        
        internal static string String48 {
            get {
                return ResourceManager.GetString("String48", resourceCulture);
            }
        }
        
        internal static string String49 {
            get {
                return ResourceManager.GetString("String49", resourceCulture);
            }
        }
        
        internal static string String5 {
            get {
                return ResourceManager.GetString("String5", resourceCulture);
            }
        }
        
        internal static string String50 {
            get {
                return ResourceManager.GetString("String50", resourceCulture);
            }
        }
        
        internal static string String51 {
            get {
                return ResourceManager.GetString("String51", resourceCulture);
            }
        }
        
        internal static string String52 {
            get {
                return ResourceManager.GetString("String52", resourceCulture);
            }
        }
        
        internal static string String53 {
            get {
                return ResourceManager.GetString("String53", resourceCulture);
            }
        }
        
        internal static string String54 {
            get {
                return ResourceManager.GetString("String54", resourceCulture);
            }
        }
        
        internal static string String55 {
            get {
                return ResourceManager.GetString("String55", resourceCulture);
            }
        }
        
        internal static string String56 {
            get {
                return ResourceManager.GetString("String56", resourceCulture);
            }
        }
        
        internal static string String57 {
            get {
                return ResourceManager.GetString("String57", resourceCulture);
            }
        }
        
        internal static string String59 {
            get {
                return ResourceManager.GetString("String59", resourceCulture);
            }
        }
        
        internal static string String6 {
            get {
                return ResourceManager.GetString("String6", resourceCulture);
            }
        }
        
        internal static string String60 {
            get {
                return ResourceManager.GetString("String60", resourceCulture);
            }
        }
        
        internal static string String7 {
            get {
                return ResourceManager.GetString("String7", resourceCulture);
            }
        }
        
        internal static string String8 {
            get {
                return ResourceManager.GetString("String8", resourceCulture);
            }
        }
        
        internal static string String9 {
            get {
                return ResourceManager.GetString("String9", resourceCulture);
            }
        }
        
        internal static string sub {
            get {
                return ResourceManager.GetString("sub", resourceCulture);
            }
        }
        
        internal static string subSpindle {
            get {
                return ResourceManager.GetString("subSpindle", resourceCulture);
            }
        }
        
        internal static string task1 {
            get {
                return ResourceManager.GetString("task1", resourceCulture);
            }
        }
        
        internal static string task2 {
            get {
                return ResourceManager.GetString("task2", resourceCulture);
            }
        }
        
        internal static string task3 {
            get {
                return ResourceManager.GetString("task3", resourceCulture);
            }
        }
        
        internal static string Test_Canceled {
            get {
                return ResourceManager.GetString("Test_Canceled", resourceCulture);
            }
        }
        
        internal static string Test_link {
            get {
                return ResourceManager.GetString("Test_link", resourceCulture);
            }
        }
        
        internal static string time {
            get {
                return ResourceManager.GetString("time", resourceCulture);
            }
        }
        
        internal static string units {
            get {
                return ResourceManager.GetString("units", resourceCulture);
            }
        }
        
        internal static string was {
            get {
                return ResourceManager.GetString("was", resourceCulture);
            }
        }
        
        internal static string Welcome_Message {
            get {
                return ResourceManager.GetString("Welcome_Message", resourceCulture);
            }
        }
    }
}
