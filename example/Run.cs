/*
 * Enables the plugin, runs mod init, then prints a new Panel's font.
 */
#:project ../src
#:property PublishAot=false
// Does the host's part.
RWCustom.Custom.currentFont = args[0];
new WatcherDevtoolsFix.FixPlugin().OnEnable();
new RainWorld().OnModsInit();
Console.WriteLine(new DevInterface.Panel().font);
