function OnNewShellUI(shellUI) {
}
