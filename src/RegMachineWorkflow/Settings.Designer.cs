namespace RegMachineWorkflow {
    
    
    public class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings m_DefaultInstance;
        
        private static object m_SyncObject = new object();
        
        public Settings() {
        }
        
        public static Settings DefaultInstance {
            get {
                if (m_DefaultInstance == null) {
                    global::System.Threading.Monitor.Enter(m_SyncObject);
                    try {
                        if (m_DefaultInstance == null) {
                            m_DefaultInstance = new Settings();
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(m_SyncObject);
                    }
                }
                return m_DefaultInstance;
            }
        }
    }
}
