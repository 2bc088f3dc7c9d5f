/* Stand-in: the web suite's client script core, 2012.2.615. */
var Telerik = Telerik || {};
