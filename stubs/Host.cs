// Stand-in for the web page that embeds the player: it hands the object tag's initParams and a new App to the plug-in.
#:project ../src/Telerik.MediaPlayer/Telerik.MediaPlayer/Telerik.MediaPlayer.csproj
System.Windows.Plugin.Start(new Telerik.MediaPlayer.App(), args[0]);
