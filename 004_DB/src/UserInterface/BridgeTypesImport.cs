// The bridge types live in the namespace UserInterface.BridgeTypes (BridgeTypes.cs). The UI files name them
// through `using BridgeTypes;` at the top of a file, where that name is looked up from the global namespace: it is
// declared here, and the global using makes the types of UserInterface.BridgeTypes visible to those files.
global using UserInterface.BridgeTypes;

namespace BridgeTypes { }
