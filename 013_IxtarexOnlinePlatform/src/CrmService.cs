#if ENABLE_GLOFT

using System.Collections.Generic;

namespace Ixtarex.OnlinePlatform
{
	public class CrmService : Service {

        private Dictionary<Credential, Crm> configurations = new Dictionary<Credential, Crm>();
        public Crm GetCRM()
        {
            return GetCRM(Credential.Me);
        }

        public Crm GetCRM(Credential credential)
        {
            if(!configurations.ContainsKey(credential))
                configurations[credential] = new Crm(Session, credential);
            return configurations[credential];
        }
    }
}

#endif
