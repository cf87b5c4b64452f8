/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void TestCompletedEventHandler(object sender, TestCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void TestUploadFileByteArrayCompletedEventHandler(object sender, TestUploadFileByteArrayCompletedEventArgs e);
