namespace System.Data.OleDb { }
