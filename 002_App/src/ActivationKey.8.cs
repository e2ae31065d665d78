/*
 * Manages a license key: it resolves registry paths, loads a Base64 public key, answers
 * evaluation, activation, edition and feature queries, and exchanges encrypted values with a
 * server. Each server call builds two parallel arrays of field names and values, passes them to
 * SendRequest and runs the reply through Decrypt. Exceptions from these calls are stored in Errors
 * under AccessFlags.Read, and the method returns its default value instead of throwing. Encrypt
 * and Decrypt follow EncryptionKind, and in Encrypted mode they use the PublicKey set through
 * PublicKeyString. Several queries call EnsureLoaded first, so flags are read only after the key
 * state is filled in.
 */
using System;
using System.Text;
using System.Security;
using System.Net.Sockets;
using System.Collections;
using System.Web.Security;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.Win32;
namespace App {
public sealed partial class ActivationKey {

/// <summary>
/// The path must contain a backslash. Text after the last '@' becomes valueName and is removed from
/// the path; without an '@', valueName is empty. The matched prefix picks the hive, and a fixed
/// count of characters is cut off (5, or 4 for Users), so each prefix must have that length. On
/// success root is replaced by the opened subkey. Any failure throws, so the method never returns
/// false.
/// </summary>
private bool OpenRegistryKey(ref RegistryKey root, ref string valueName, string path, bool create) {

int slash=path.LastIndexOf('\\');
if(slash==-1) throw new Exception(StringTable.ReadString(50749));
int at=path.LastIndexOf('@');
if(at==-1) valueName=String.Empty; else {
valueName=path.Substring(at+1);
path=path.Substring(0, at);
}


if(path.StartsWith(StringTable.ReadString(50911))||path.StartsWith(StringTable.ReadString(50920))){
root=Registry.LocalMachine;
path=path.Substring(5);
}
else if(path.StartsWith(StringTable.ReadString(50957))||path.StartsWith(StringTable.ReadString(50966))){
root=Registry.ClassesRoot;
path=path.Substring(5);
} else if(path.StartsWith(StringTable.ReadString(51001))||path.StartsWith(StringTable.ReadString(51010))){


root=Registry.CurrentUser;
path=path.Substring(5);
} else if(path.StartsWith(StringTable.ReadString(51045))||path.StartsWith(StringTable.ReadString(51052))){
root=Registry.Users;
path=path.Substring(4);
} else throw new Exception(StringTable.ReadString(51073));




// OpenSubKey opens the key read-only and returns null when the key is absent; the next line turns
// that null into an exception.
if(create) root=root.CreateSubKey(path); else root=root.OpenSubKey(path, false);
if(root==null) throw new Exception(StringTable.ReadString(51249));
return true;
}


public string MachineId {

get {
// The value is built lazily and cached. Setting it to null or empty makes the next read rebuild it
// through BuildSourceUrl.
if(CachedMachineId==null||CachedMachineId.Length==0) CachedMachineId=BuildSourceUrl();
return CachedMachineId;
}

set {
CachedMachineId=value;
}
}

public string PublicKeyString {


get {
// Returns the trimmed Base64 text that the setter stored after a successful decode.
return Culture;
}


set {
if(StringUtil.IsNullOrEmpty(value)) throw new ArgumentException(StringTable.ReadString(51417));
// State is reset and Errors cleared before parsing, so later checks see only the outcome for the
// new key.
Availability=AccessFlags.Read;
State=Priority.Low;
Dispose();
Errors.Clear();


try {
if(value==null) value=String.Empty;
value=value.Trim();




// Invalid Base64 throws here and is caught below. There PublicKey is cleared and the error is
// rethrown wrapped. Culture changes only when the decoded bytes are non-empty.
byte[] keyBytes=Convert.FromBase64String(value);
if(!StringUtil.IsNullOrEmpty(keyBytes)) {
PublicKey=keyBytes;
Culture=value;
}
if(!EnsureLoaded())ResetState();
} catch(Exception e) {




PublicKey=null;
throw new Exception(StringTable.ReadString(51494), e);
}
}
}



[MethodImpl(MethodImplOptions.PreserveSig)]
public bool Activate(string username, string password) {
// Uses DisplayMode.Primary as the default validation mode.
return Activate(username, password, DisplayMode.Primary);
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public bool Activate(string username, string password, DisplayMode validation) {
ActivationRequest request=new ActivationRequest(this);
request.UserName=username;
request.Password=password;
request.Mode=validation;
return request.Execute();
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public bool Activate(ActivationRequest request) {
return request.Execute();
}


[EditorBrowsableAttribute(EditorBrowsableState.Never)]
public void ResetBackend() {
Countdown.Reset();
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public bool IsEvaluation() {
bool loaded=EnsureLoaded();
// Any state other than Priority.High counts as evaluation. This includes a key that failed to
// load.
if(State!=Priority.High) return true;




return((Flags&KeyFlags.Evaluation)==0)?false:true;
}




[MethodImpl(MethodImplOptions.PreserveSig)]
public bool IsActivated() {

// Returns false for any key IsEvaluation reports as non-evaluation. Otherwise the result depends
// on the StandardSet bits of Status.
if(!IsEvaluation()) return false;
return((Status&AccessFlags.StandardSet)==0)?false:true; 
}


public Origin EncryptionKind {
get {
return encryptionKind;
}

set {
encryptionKind=value;
}
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public string Encrypt(string text) {

// With Origin.None the input is returned as is, even when it is null. In Encrypted mode the output
// is Base64 of a hash of the plaintext followed by the plaintext encrypted under PublicKey. Any
// other kind scrambles the UTF-8 bytes in place.
if(encryptionKind==Origin.None) return text;
if(StringUtil.IsNullOrEmpty(text)) return String.Empty;
byte[] input=Encoding.UTF8.GetBytes(text);

if(encryptionKind==Origin.Encrypted) {
byte[] hash1= KeyDerivation.ComputeHash(input, 32771);
byte[] hash2=SymmetricCipher.Encrypt(input, PublicKey);
byte[] result=StringUtil.ConcatBytes(new byte[][] { hash1, hash2 });
return(Convert.ToBase64String(result));
}


StringUtil.Scramble(input);
return(Convert.ToBase64String(input));
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public string Decrypt(string input) {
if(encryptionKind==Origin.None) return input;


if(StringUtil.IsNullOrEmpty(input)) return String.Empty;
string ret=null;
byte[] buffer=Convert.FromBase64String(input);

if(encryptionKind==Origin.Encrypted) {

byte[] hash1, hash2;


// The first 16 bytes are the stored hash and the rest is ciphertext. If the hash of the decrypted
// bytes differs in those 16 bytes, the method returns null instead of text.
StringUtil.SplitBytes(buffer, out hash1, out hash2, 16);
byte[] cipher=SymmetricCipher.Decrypt(hash2, PublicKey);
byte[] hash11=KeyDerivation.ComputeHash(cipher, 32771);

if(StringUtil.BytesEqual(hash1, 0, hash11, 0, 16)) ret=Encoding.UTF8.GetString(cipher, 0, cipher.Length);
return ret;
}



// Applies the same Scramble call that Encrypt used, then decodes the bytes as UTF-8.
StringUtil.Scramble(buffer);
return Encoding.UTF8.GetString(buffer, 0, buffer.Length);
}


internal static bool IsValidKey(string key) {

if(key==null) return false;
// After two separator strings are removed, the key must be exactly 31 characters long and
// TextToBytes must accept it.
key=key.Replace(StringTable.ReadString(19418), string.Empty);
key=key.Replace(StringTable.ReadString(51636), string.Empty);
if(key.Length!=31) return false;


byte[] buffer=StringUtil.TextToBytes(key);
if(buffer==null) return false;
return true;
}


public static bool ValidateKey(string key) {
return IsValidKey(key);
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public bool HasEdition(EditionLevel feature, bool next) {
if(!IsInitialized) if(!EnsureLoaded()) return false;

if(Edition==EditionLevel.None) return false;
// Edition is tested as bit flags. When no bit is shared and next is true, a numerically higher
// Edition also passes. For example, Edition 4 with feature 2 shares no bit, but 4>2 returns true.
if((Edition&feature)==0) {
if(next) return(Edition>feature)?true:false;
return false;
}
return true;
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public bool HasFeature(int index) {
return HasFeature(index, false);
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public bool HasFeature(int index, bool next) {
if(!IsInitialized) if(!EnsureLoaded()) return false;
if(FeatureBits==null) return false;
try {

// Feature indices start at 1. For example, index 10 becomes 9, which is byte 1, bit 1. Any
// exception falls through to false.
index--;
int i=index/8;
int n=index%8;
if(i>=FeatureBits.Length) return false;
bool ret=(FeatureBits[i]&(1<<n))>0;
if(ret) return ret;


if(next) {
int b=1<<n;
// Bit n is clear at this point, so a byte value above 1<<n means a higher bit in the same byte is
// set. A non-zero later byte also counts as a higher feature.
if(FeatureBits[i]>b) return true;


for(int k=i+1; k<FeatureBits.Length; k++) if(FeatureBits[k]!=0) return true;
}
} catch{
}
return false;
}




[MethodImpl(MethodImplOptions.PreserveSig)]
public bool ActivateOnline(string userName, string details) {

if(userName==null) throw new ArgumentNullException(StringTable.ReadString(51639));
if(details==null) details=string.Empty;
bool ret=false;



try {
string[] names= {
StringTable.ReadString(51639),

StringTable.ReadString(49625),
StringTable.ReadString(49475),
StringTable.ReadString(49510) };
string[] values= {
Encrypt(userName),
Encrypt(details),
GetMachineIdBase64(),
ClientSignature };


string str=SendRequest(StringTable.ReadString(51662), names, values);
str=Decrypt(str);


// A null reply, which is what Decrypt returns on a hash mismatch, or an empty reply leaves the
// result false. A non-empty reply becomes LicenseCode.
if(str!=null) if(str.Length>0) {






LicenseCode=str;
return true;
}
} catch(Exception er) {
Errors[AccessFlags.Read]=er;
}
return ret;
}




[MethodImpl(MethodImplOptions.PreserveSig)]
public string FetchOnlineValue(string username) {
if(username==null) throw new ArgumentNullException(StringTable.ReadString(51639));

string retVal=null;
try {
string[] names= {
StringTable.ReadString(51639),
StringTable.ReadString(49510) };
string[] values= {
Encrypt(username),
ClientSignature };


string str=SendRequest(StringTable.ReadString(51705), names, values);
// May return null when the reply fails the hash check. Exceptions also yield null.
return(Decrypt(str));
} catch(Exception er) {
Errors[AccessFlags.Read]=er;
}
return retVal;
}


[MethodImpl(MethodImplOptions.PreserveSig)]
[Obsolete("Use the UpdateLicense method instead.")]
[EditorBrowsableAttribute(EditorBrowsableState.Never)]

public bool UpdateLicenseLegacy(string username) {
if(username==null) username=string.Empty;
bool ret=false;
try {
string[] names= {
StringTable.ReadString(49452),

StringTable.ReadString(49625),
StringTable.ReadString(49475),
StringTable.ReadString(49510) };
string[] values= {
Encrypt(LicenseKey),
Encrypt(username),
GetMachineIdBase64(), ClientSignature };

string buf=SendRequest(StringTable.ReadString(51746), names, values);
buf=Decrypt(buf);
// Unlike UpdateLicense, this accepts a reply even when it equals the current LicenseKey, and it
// uses a different request name.
if(buf!=null) if(buf.Length>0) {
LicenseCode=buf;
return true;
}
} catch(Exception er) {
Errors[AccessFlags.Read]=er;
}

return ret;
}




[MethodImpl(MethodImplOptions.PreserveSig)]
public bool UpdateLicense(string username) {
if(username==null) username=string.Empty;
bool ret=false;
try {
string[] names= {
StringTable.ReadString(49452),

StringTable.ReadString(49625),
StringTable.ReadString(49475),
StringTable.ReadString(49510) };
string[] values= {
Encrypt(LicenseKey),
Encrypt(username),
GetMachineIdBase64(), ClientSignature };

string str=SendRequest(StringTable.ReadString(51771), names, values);
str=Decrypt(str);
// A reply equal to the current LicenseKey is treated as no update and returns false.
if(str!=null) if(str.Length>0) if(LicenseKey!=str) {
LicenseCode=str;
return true;
}
} catch(Exception er) {
Errors[AccessFlags.Read]=er;
}
return ret;
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public string ToBase64(byte[] input) {
return Convert.ToBase64String(input);
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public byte[] FromBase64(string key) {
return Convert.FromBase64String(key);
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public string BytesToText(byte[] buffer) {
return StringUtil.BytesToText(buffer);
}


[MethodImpl(MethodImplOptions.PreserveSig)]
public byte[] TextToBytes(string key) {
return StringUtil.TextToBytes(key);
}




public string DecodeBase64Text(string input) {
string ret=null;
try {
// Any decode or conversion failure returns null.
byte[] buffer=Convert.FromBase64String(input);
if(buffer!=null) ret=StringUtil.BytesToText(buffer);

} catch {
}
return ret;
}




public string EncodeBase64Text(string input) {
string ret=null;
try {
byte[] buffer=StringUtil.TextToBytes(input);
if(buffer!=null) ret=Convert.ToBase64String(buffer);
} catch {
}
return ret;
}


[ComVisible(false)]
public Hashtable ParseParameters(string prefix) {

bool res=EnsureLoaded();
// Description is split using prefix as the entry delimiter.
return ParseKeyValues(Description, prefix);
}



public string FindValue(string name, string delimiter) {
int pos=0;
string str=Description;
if(str==null||str=="") return null;
if(delimiter==null||delimiter=="") return null;
if(name==null||name=="") return null;


// Finds the first occurrence of name that is immediately followed by '=' and returns the text up
// to delimiter or the end. For example, Description "a=1;b=2" with name "b" and delimiter ";"
// gives "2". Matching is by substring, so "xb=" would also match "b".
while(pos<str.Length) {
pos=str.IndexOf(name, pos);
if(pos==-1) return null;
pos+=name.Length;


if(str[pos]!='=') {
pos++;
continue;
}
pos++;
int end=str.IndexOf(delimiter, pos);
if(end==-1) return str.Substring(pos); 
return str.Substring(pos, end-pos);
}
return null;
}


public static Hashtable ParseKeyValues(string key, string delimiter) {
Hashtable ret;

try {
ret=new Hashtable();
if(StringUtil.IsNullOrEmpty(key)) return ret;


// Entries without '=' are skipped, and each entry splits at its first '='. Later duplicates
// overwrite earlier ones. For example, "a=1;b=x=y" with ";" gives a="1" and b="x=y". An exception
// returns null, and empty input returns an empty table.
string[] table=StringUtil.SplitString(key, new string[] { delimiter });
foreach(string buffer in table) {
int index=buffer.IndexOf('=');
if(index<0) continue;
string name=buffer.Substring(0, index);
string val=buffer.Substring(index+1);
ret[name]=val;
}
return ret;
} catch {
}
return null;
}


public void ResetTrial() {
bool res=EnsureLoaded();
// Resets the countdown only for evaluation keys; ResetBackend resets it unconditionally.
if((Flags&KeyFlags.Evaluation)!=0) Countdown.Reset();
}


[Obsolete("Instead, validate the license using the CryptoLicense.Status property and check for a status code of LicenseStatus.EvaluationTampered")]
public bool IsTampered() {
bool res=EnsureLoaded();
// Non-evaluation keys always report false.
if((Flags&KeyFlags.Evaluation)!=0) return Countdown.isNag;
return false;
}


public bool QueryServerFlag() {
// Defaults to true. An empty reply, a failed decryption or an exception leaves it true, and a
// bool.Parse failure is recorded in Errors.
bool ret=true;
try {
string[] names= {
StringTable.ReadString(49452),

StringTable.ReadString(49510) };
string[] values= {
Encrypt(LicenseKey),

ClientSignature };
string str=SendRequest(StringTable.ReadString(51798), names, values);
if(!StringUtil.IsNullOrEmpty(str)) {
str=Decrypt(str);
if(!StringUtil.IsNullOrEmpty(str)) ret=(bool.Parse(str));
}
} catch(Exception er) {
Errors[AccessFlags.Read]=er;
}
return ret;
}


public int QueryServerInt() {
// Defaults to Int32.MaxValue when there is no usable reply. LicenseKey and Suffix are joined by a
// separator before encryption, and the machine ID is sent as Base64 of GetMachineIdBytes.
int ret=Int32.MaxValue;
try {
string[] names= {
StringTable.ReadString(49452),

StringTable.ReadString(49475),
StringTable.ReadString(49510) };
string[] values= {
Encrypt(LicenseKey+
StringTable.ReadString(49449)+

Suffix),
Convert.ToBase64String(GetMachineIdBytes()),
ClientSignature };
string str=SendRequest(StringTable.ReadString(51833), names, values);


if(!StringUtil.IsNullOrEmpty(str)) {
str=Decrypt(str);
if(!StringUtil.IsNullOrEmpty(str)) ret=Int32.Parse(str);



}
} catch(Exception er) {
Errors[AccessFlags.Read]=er;
}
return ret;
}
}
}
