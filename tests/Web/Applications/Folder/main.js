function OnNewShellUI(shellUI) {
	return greeting;
}
