/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void UploadFileByteArrayCompletedEventHandler(object sender, UploadFileByteArrayCompletedEventArgs e);
