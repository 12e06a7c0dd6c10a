/*
 * Converts between single characters and integer codes from 0 to 255 using two hand-written lookup
 * chains, one for each direction. Asc takes a char and returns its code, and Chr takes a code and
 * returns a char. Neither method reads or writes any shared state, so they can be called in any
 * order and from anywhere. Codes 33–126 and 160–255 (except 173) map to the char with the same
 * numeric value. Part of the 128–159 range maps to chars whose UTF-16 values are written as
 * numeric casts and differ from the code. Inputs without a branch fall back to 0 in Asc and to a
 * space in Chr.
 */
namespace zalviMex
{
	/// <summary>
	/// Holds only the two public static methods and declares no fields, so nothing has to be set up
	/// first and nothing carries over between calls. Callers use TabelaAcsii.Asc and
	/// TabelaAcsii.Chr directly, and creating an instance adds nothing. Any change to one table
	/// usually needs the matching change in the other, or a code will convert in one direction
	/// only.
	/// </summary>
	public class TabelaAcsii
	{
		
		/// <summary>
		/// Returns the integer code for a char by testing it against each listed character in an
		/// if/else-if chain. The first equal branch sets the result and skips the rest. Inside the
		/// body the name Asc refers to the char parameter, not to this method. Each listed char
		/// appears only once, so the order of the branches never changes the result, only how many
		/// comparisons run. '!' matches on the first test, while (char)255 and every unlisted char
		/// are checked against the whole chain of roughly two hundred entries. The possible results
		/// are 0 or a value from 33 to 255.
		/// </summary>
		public static int Asc(char Asc)
		{
			// This 0 is the result for every char that has no branch. That covers the control
			// codes 0–31, the space (32), 127, 129, 143, 144, 157 and 173, and any char above 255
			// that is not in the 128–159 block. No matching branch ever yields 0, so a result of 0
			// marks input the table does not know. The exception is '\0', whose own value is also
			// 0. For example, Asc(' ') returns 0 rather than 32, and Asc((char)300) returns 0 as
			// well.
			int returnValue = 0;
			
			// The chain has three regions. In the first, '!' through '~', each literal's own value
			// equals the number assigned, so 'A' gives 65 and '~' gives 126. In the second, the
			// 128–159 block, the tested char is written as a cast of a larger number and the
			// result differs from it. For example, (char)8364 gives 128 and (char)402 gives 131,
			// while (char)141 gives 141. The third region, (char)160 through (char)255, skips 173
			// and returns the char's own value. So for the first and third regions the result
			// matches a plain cast, but for the second it does not.
			if (Asc == '!') { returnValue = 33; } 
			else if (Asc == '"') { returnValue = 34; } 
			else if (Asc == '#') { returnValue = 35; } 
			else if (Asc == '$') { returnValue = 36; } 
			else if (Asc == '%') { returnValue = 37; } 
			else if (Asc == '&') { returnValue = 38; } 
			else if (Asc == '\'') { returnValue = 39; } 
			else if (Asc == '(') { returnValue = 40; } 
			else if (Asc == ')') { returnValue = 41; } 
			else if (Asc == '*') { returnValue = 42; } 
			else if (Asc == '+') { returnValue = 43; } 
			else if (Asc == ',') { returnValue = 44; } 
			else if (Asc == '-') { returnValue = 45; } 
			else if (Asc == '.') { returnValue = 46; } 
			else if (Asc == '/') { returnValue = 47; } 
			else if (Asc == '0') { returnValue = 48; } 
			else if (Asc == '1') { returnValue = 49; } 
			else if (Asc == '2') { returnValue = 50; } 
			else if (Asc == '3') { returnValue = 51; } 
			else if (Asc == '4') { returnValue = 52; } 
			else if (Asc == '5') { returnValue = 53; } 
			else if (Asc == '6') { returnValue = 54; } 
			else if (Asc == '7') { returnValue = 55; } 
			else if (Asc == '8') { returnValue = 56; } 
			else if (Asc == '9') { returnValue = 57; } 
			else if (Asc == ':') { returnValue = 58; } 
			else if (Asc == ';') { returnValue = 59; } 
			else if (Asc == '<') { returnValue = 60; } 
			else if (Asc == '=') { returnValue = 61; } 
			else if (Asc == '>') { returnValue = 62; } 
			else if (Asc == '?') { returnValue = 63; } 
			else if (Asc == '@') { returnValue = 64; } 
			else if (Asc == 'A') { returnValue = 65; } 
			else if (Asc == 'B') { returnValue = 66; } 
			else if (Asc == 'C') { returnValue = 67; } 
			else if (Asc == 'D') { returnValue = 68; } 
			else if (Asc == 'E') { returnValue = 69; } 
			else if (Asc == 'F') { returnValue = 70; } 
			else if (Asc == 'G') { returnValue = 71; } 
			else if (Asc == 'H') { returnValue = 72; } 
			else if (Asc == 'I') { returnValue = 73; } 
			else if (Asc == 'J') { returnValue = 74; } 
			else if (Asc == 'K') { returnValue = 75; } 
			else if (Asc == 'L') { returnValue = 76; } 
			else if (Asc == 'M') { returnValue = 77; } 
			else if (Asc == 'N') { returnValue = 78; } 
			else if (Asc == 'O') { returnValue = 79; } 
			else if (Asc == 'P') { returnValue = 80; } 
			else if (Asc == 'Q') { returnValue = 81; } 
			else if (Asc == 'R') { returnValue = 82; } 
			else if (Asc == 'S') { returnValue = 83; } 
			else if (Asc == 'T') { returnValue = 84; } 
			else if (Asc == 'U') { returnValue = 85; } 
			else if (Asc == 'V') { returnValue = 86; } 
			else if (Asc == 'W') { returnValue = 87; } 
			else if (Asc == 'X') { returnValue = 88; } 
			else if (Asc == 'Y') { returnValue = 89; } 
			else if (Asc == 'Z') { returnValue = 90; } 
			else if (Asc == '[') { returnValue = 91; } 
			else if (Asc == '\\') { returnValue = 92; } 
			else if (Asc == ']') { returnValue = 93; } 
			else if (Asc == '^') { returnValue = 94; } 
			else if (Asc == '_') { returnValue = 95; } 
			else if (Asc == '`') { returnValue = 96; } 
			else if (Asc == 'a') { returnValue = 97; } 
			else if (Asc == 'b') { returnValue = 98; } 
			else if (Asc == 'c') { returnValue = 99; } 
			else if (Asc == 'd') { returnValue = 100; } 
			else if (Asc == 'e') { returnValue = 101; } 
			else if (Asc == 'f') { returnValue = 102; } 
			else if (Asc == 'g') { returnValue = 103; } 
			else if (Asc == 'h') { returnValue = 104; } 
			else if (Asc == 'i') { returnValue = 105; } 
			else if (Asc == 'j') { returnValue = 106; } 
			else if (Asc == 'k') { returnValue = 107; } 
			else if (Asc == 'l') { returnValue = 108; } 
			else if (Asc == 'm') { returnValue = 109; } 
			else if (Asc == 'n') { returnValue = 110; } 
			else if (Asc == 'o') { returnValue = 111; } 
			else if (Asc == 'p') { returnValue = 112; } 
			else if (Asc == 'q') { returnValue = 113; } 
			else if (Asc == 'r') { returnValue = 114; } 
			else if (Asc == 's') { returnValue = 115; } 
			else if (Asc == 't') { returnValue = 116; } 
			else if (Asc == 'u') { returnValue = 117; } 
			else if (Asc == 'v') { returnValue = 118; } 
			else if (Asc == 'w') { returnValue = 119; } 
			else if (Asc == 'x') { returnValue = 120; } 
			else if (Asc == 'y') { returnValue = 121; } 
			else if (Asc == 'z') { returnValue = 122; } 
			else if (Asc == '{') { returnValue = 123; } 
			else if (Asc == '|') { returnValue = 124; } 
			else if (Asc == '}') { returnValue = 125; } 
			else if (Asc == '~') { returnValue = 126; } 
			else if (Asc == (char)(8364)) { returnValue = 128; } 
			else if (Asc == (char)(8218)) { returnValue = 130; } 
			else if (Asc == (char)(402)) { returnValue = 131; } 
			else if (Asc == (char)(8222)) { returnValue = 132; } 
			else if (Asc == (char)(8230)) { returnValue = 133; } 
			else if (Asc == (char)(8224)) { returnValue = 134; } 
			else if (Asc == (char)(8225)) { returnValue = 135; } 
			else if (Asc == (char)(710)) { returnValue = 136; } 
			else if (Asc == (char)(8240)) { returnValue = 137; } 
			else if (Asc == (char)(352)) { returnValue = 138; } 
			else if (Asc == (char)(8249)) { returnValue = 139; } 
			else if (Asc == (char)(338)) { returnValue = 140; } 
			else if (Asc == (char)(141)) { returnValue = 141; } 
			else if (Asc == (char)(381)) { returnValue = 142; } 
			else if (Asc == (char)(8216)) { returnValue = 145; } 
			else if (Asc == (char)(8217)) { returnValue = 146; } 
			else if (Asc == (char)(8220)) { returnValue = 147; } 
			else if (Asc == (char)(8221)) { returnValue = 148; } 
			else if (Asc == (char)(8226)) { returnValue = 149; } 
			else if (Asc == (char)(8211)) { returnValue = 150; } 
			else if (Asc == (char)(8212)) { returnValue = 151; } 
			else if (Asc == (char)(732)) { returnValue = 152; } 
			else if (Asc == (char)(8482)) { returnValue = 153; } 
			else if (Asc == (char)(353)) { returnValue = 154; } 
			else if (Asc == (char)(8250)) { returnValue = 155; } 
			else if (Asc == (char)(339)) { returnValue = 156; } 
			else if (Asc == (char)(382)) { returnValue = 158; } 
			else if (Asc == (char)(376)) { returnValue = 159; } 
			else if (Asc == (char)(160)) { returnValue = 160; } 
			else if (Asc == (char)(161)) { returnValue = 161; } 
			else if (Asc == (char)(162)) { returnValue = 162; } 
			else if (Asc == (char)(163)) { returnValue = 163; } 
			else if (Asc == (char)(164)) { returnValue = 164; } 
			else if (Asc == (char)(165)) { returnValue = 165; } 
			else if (Asc == (char)(166)) { returnValue = 166; } 
			else if (Asc == (char)(167)) { returnValue = 167; } 
			else if (Asc == (char)(168)) { returnValue = 168; } 
			else if (Asc == (char)(169)) { returnValue = 169; } 
			else if (Asc == (char)(170)) { returnValue = 170; } 
			else if (Asc == (char)(171)) { returnValue = 171; } 
			else if (Asc == (char)(172)) { returnValue = 172; } 
			else if (Asc == (char)(174)) { returnValue = 174; } 
			else if (Asc == (char)(175)) { returnValue = 175; } 
			else if (Asc == (char)(176)) { returnValue = 176; } 
			else if (Asc == (char)(177)) { returnValue = 177; } 
			else if (Asc == (char)(178)) { returnValue = 178; } 
			else if (Asc == (char)(179)) { returnValue = 179; } 
			else if (Asc == (char)(180)) { returnValue = 180; } 
			else if (Asc == (char)(181)) { returnValue = 181; } 
			else if (Asc == (char)(182)) { returnValue = 182; } 
			else if (Asc == (char)(183)) { returnValue = 183; } 
			else if (Asc == (char)(184)) { returnValue = 184; } 
			else if (Asc == (char)(185)) { returnValue = 185; } 
			else if (Asc == (char)(186)) { returnValue = 186; } 
			else if (Asc == (char)(187)) { returnValue = 187; } 
			else if (Asc == (char)(188)) { returnValue = 188; } 
			else if (Asc == (char)(189)) { returnValue = 189; } 
			else if (Asc == (char)(190)) { returnValue = 190; } 
			else if (Asc == (char)(191)) { returnValue = 191; } 
			else if (Asc == (char)(192)) { returnValue = 192; } 
			else if (Asc == (char)(193)) { returnValue = 193; } 
			else if (Asc == (char)(194)) { returnValue = 194; } 
			else if (Asc == (char)(195)) { returnValue = 195; } 
			else if (Asc == (char)(196)) { returnValue = 196; } 
			else if (Asc == (char)(197)) { returnValue = 197; } 
			else if (Asc == (char)(198)) { returnValue = 198; } 
			else if (Asc == (char)(199)) { returnValue = 199; } 
			else if (Asc == (char)(200)) { returnValue = 200; } 
			else if (Asc == (char)(201)) { returnValue = 201; } 
			else if (Asc == (char)(202)) { returnValue = 202; } 
			else if (Asc == (char)(203)) { returnValue = 203; } 
			else if (Asc == (char)(204)) { returnValue = 204; } 
			else if (Asc == (char)(205)) { returnValue = 205; } 
			else if (Asc == (char)(206)) { returnValue = 206; } 
			else if (Asc == (char)(207)) { returnValue = 207; } 
			else if (Asc == (char)(208)) { returnValue = 208; } 
			else if (Asc == (char)(209)) { returnValue = 209; } 
			else if (Asc == (char)(210)) { returnValue = 210; } 
			else if (Asc == (char)(211)) { returnValue = 211; } 
			else if (Asc == (char)(212)) { returnValue = 212; } 
			else if (Asc == (char)(213)) { returnValue = 213; } 
			else if (Asc == (char)(214)) { returnValue = 214; } 
			else if (Asc == (char)(215)) { returnValue = 215; } 
			else if (Asc == (char)(216)) { returnValue = 216; } 
			else if (Asc == (char)(217)) { returnValue = 217; } 
			else if (Asc == (char)(218)) { returnValue = 218; } 
			else if (Asc == (char)(219)) { returnValue = 219; } 
			else if (Asc == (char)(220)) { returnValue = 220; } 
			else if (Asc == (char)(221)) { returnValue = 221; } 
			else if (Asc == (char)(222)) { returnValue = 222; } 
			else if (Asc == (char)(223)) { returnValue = 223; } 
			else if (Asc == (char)(224)) { returnValue = 224; } 
			else if (Asc == (char)(225)) { returnValue = 225; } 
			else if (Asc == (char)(226)) { returnValue = 226; } 
			else if (Asc == (char)(227)) { returnValue = 227; } 
			else if (Asc == (char)(228)) { returnValue = 228; } 
			else if (Asc == (char)(229)) { returnValue = 229; } 
			else if (Asc == (char)(230)) { returnValue = 230; } 
			else if (Asc == (char)(231)) { returnValue = 231; } 
			else if (Asc == (char)(232)) { returnValue = 232; } 
			else if (Asc == (char)(233)) { returnValue = 233; } 
			else if (Asc == (char)(234)) { returnValue = 234; } 
			else if (Asc == (char)(235)) { returnValue = 235; } 
			else if (Asc == (char)(236)) { returnValue = 236; } 
			else if (Asc == (char)(237)) { returnValue = 237; } 
			else if (Asc == (char)(238)) { returnValue = 238; } 
			else if (Asc == (char)(239)) { returnValue = 239; } 
			else if (Asc == (char)(240)) { returnValue = 240; } 
			else if (Asc == (char)(241)) { returnValue = 241; } 
			else if (Asc == (char)(242)) { returnValue = 242; } 
			else if (Asc == (char)(243)) { returnValue = 243; } 
			else if (Asc == (char)(244)) { returnValue = 244; } 
			else if (Asc == (char)(245)) { returnValue = 245; } 
			else if (Asc == (char)(246)) { returnValue = 246; } 
			else if (Asc == (char)(247)) { returnValue = 247; } 
			else if (Asc == (char)(248)) { returnValue = 248; } 
			else if (Asc == (char)(249)) { returnValue = 249; } 
			else if (Asc == (char)(250)) { returnValue = 250; } 
			else if (Asc == (char)(251)) { returnValue = 251; } 
			else if (Asc == (char)(252)) { returnValue = 252; } 
			else if (Asc == (char)(253)) { returnValue = 253; } 
			else if (Asc == (char)(254)) { returnValue = 254; } 
			else if (Asc == (char)(255)) { returnValue = 255; }
			
			// returnValue is either the default 0 or the single value set by the matching branch.
			// The Asc table contains every pair that Chr maps to a non-space char. For each such
			// n, Asc(Chr(n)) returns n again; for example, Chr(150) gives (char)8211, and
			// Asc((char)8211) gives 150. The reverse holds for every char listed here except
			// (char)141. Asc gives 141 for it, but Chr has no branch for 141 and returns a space.
			return returnValue;
		}
		
		/// <summary>
		/// Returns the char for an integer code by comparing the int parameter against each listed
		/// code in an if/else-if chain. Inside the body the name Chr means that parameter, not this
		/// method. The method accepts any int with no range check and never throws; out-of-range
		/// values simply fall through to the default. As in Asc, each code appears once, so branch
		/// order affects only the number of comparisons. Code 33 matches immediately, while 255,
		/// negative numbers and numbers above 255 run through the entire chain before returning.
		/// </summary>
		public static char Chr(int Chr)
		{
			// The space is what every code without a branch returns. That covers 0–32, 129, 141,
			// 143, 144, 157, 173, every negative int and every int above 255. Code 32 has no
			// branch of its own, so Chr(32) returns a space only through this default. Code 127 is
			// also mapped explicitly to a space below. Because of this, a space in the result
			// cannot tell a caller whether the code was known. Chr(-1), Chr(32), Chr(127) and
			// Chr(1000) all return the same ' '.
			char returnValue = ' ';
			
			// The branches follow the same three regions as Asc, plus one extra entry. Codes
			// 33–126 return the literal with that value, so 65 gives 'A'. Code 127 returns a
			// space, the same as the default. In the 128–159 block the result is a cast of a
			// different number: Chr(128) returns (char)8364, Chr(131) returns (char)402 and
			// Chr(159) returns (char)376. Codes 129, 141, 143, 144 and 157 have no branch here.
			// Codes 160–255 except 173 return (char)n, so Chr(233) equals (char)233.
			if (Chr == 33) { returnValue = '!'; } 
			else if (Chr == 34) { returnValue = '"'; } 
			else if (Chr == 35) { returnValue = '#'; } 
			else if (Chr == 36) { returnValue = '$'; } 
			else if (Chr == 37) { returnValue = '%'; } 
			else if (Chr == 38) { returnValue = '&'; } 
			else if (Chr == 39) { returnValue = '\''; } 
			else if (Chr == 40) { returnValue = '('; } 
			else if (Chr == 41) { returnValue = ')'; } 
			else if (Chr == 42) { returnValue = '*'; } 
			else if (Chr == 43) { returnValue = '+'; } 
			else if (Chr == 44) { returnValue = ','; } 
			else if (Chr == 45) { returnValue = '-'; } 
			else if (Chr == 46) { returnValue = '.'; } 
			else if (Chr == 47) { returnValue = '/'; } 
			else if (Chr == 48) { returnValue = '0'; } 
			else if (Chr == 49) { returnValue = '1'; } 
			else if (Chr == 50) { returnValue = '2'; } 
			else if (Chr == 51) { returnValue = '3'; } 
			else if (Chr == 52) { returnValue = '4'; } 
			else if (Chr == 53) { returnValue = '5'; } 
			else if (Chr == 54) { returnValue = '6'; } 
			else if (Chr == 55) { returnValue = '7'; } 
			else if (Chr == 56) { returnValue = '8'; } 
			else if (Chr == 57) { returnValue = '9'; } 
			else if (Chr == 58) { returnValue = ':'; } 
			else if (Chr == 59) { returnValue = ';'; } 
			else if (Chr == 60) { returnValue = '<'; } 
			else if (Chr == 61) { returnValue = '='; } 
			else if (Chr == 62) { returnValue = '>'; } 
			else if (Chr == 63) { returnValue = '?'; } 
			else if (Chr == 64) { returnValue = '@'; } 
			else if (Chr == 65) { returnValue = 'A'; } 
			else if (Chr == 66) { returnValue = 'B'; } 
			else if (Chr == 67) { returnValue = 'C'; } 
			else if (Chr == 68) { returnValue = 'D'; } 
			else if (Chr == 69) { returnValue = 'E'; } 
			else if (Chr == 70) { returnValue = 'F'; } 
			else if (Chr == 71) { returnValue = 'G'; } 
			else if (Chr == 72) { returnValue = 'H'; } 
			else if (Chr == 73) { returnValue = 'I'; } 
			else if (Chr == 74) { returnValue = 'J'; } 
			else if (Chr == 75) { returnValue = 'K'; } 
			else if (Chr == 76) { returnValue = 'L'; } 
			else if (Chr == 77) { returnValue = 'M'; } 
			else if (Chr == 78) { returnValue = 'N'; } 
			else if (Chr == 79) { returnValue = 'O'; } 
			else if (Chr == 80) { returnValue = 'P'; } 
			else if (Chr == 81) { returnValue = 'Q'; } 
			else if (Chr == 82) { returnValue = 'R'; } 
			else if (Chr == 83) { returnValue = 'S'; } 
			else if (Chr == 84) { returnValue = 'T'; } 
			else if (Chr == 85) { returnValue = 'U'; } 
			else if (Chr == 86) { returnValue = 'V'; } 
			else if (Chr == 87) { returnValue = 'W'; } 
			else if (Chr == 88) { returnValue = 'X'; } 
			else if (Chr == 89) { returnValue = 'Y'; } 
			else if (Chr == 90) { returnValue = 'Z'; } 
			else if (Chr == 91) { returnValue = '['; } 
			else if (Chr == 92) { returnValue = '\\'; } 
			else if (Chr == 93) { returnValue = ']'; } 
			else if (Chr == 94) { returnValue = '^'; } 
			else if (Chr == 95) { returnValue = '_'; } 
			else if (Chr == 96) { returnValue = '`'; } 
			else if (Chr == 97) { returnValue = 'a'; } 
			else if (Chr == 98) { returnValue = 'b'; } 
			else if (Chr == 99) { returnValue = 'c'; } 
			else if (Chr == 100) { returnValue = 'd'; } 
			else if (Chr == 101) { returnValue = 'e'; } 
			else if (Chr == 102) { returnValue = 'f'; } 
			else if (Chr == 103) { returnValue = 'g'; } 
			else if (Chr == 104) { returnValue = 'h'; } 
			else if (Chr == 105) { returnValue = 'i'; } 
			else if (Chr == 106) { returnValue = 'j'; } 
			else if (Chr == 107) { returnValue = 'k'; } 
			else if (Chr == 108) { returnValue = 'l'; } 
			else if (Chr == 109) { returnValue = 'm'; } 
			else if (Chr == 110) { returnValue = 'n'; } 
			else if (Chr == 111) { returnValue = 'o'; } 
			else if (Chr == 112) { returnValue = 'p'; } 
			else if (Chr == 113) { returnValue = 'q'; } 
			else if (Chr == 114) { returnValue = 'r'; } 
			else if (Chr == 115) { returnValue = 's'; } 
			else if (Chr == 116) { returnValue = 't'; } 
			else if (Chr == 117) { returnValue = 'u'; } 
			else if (Chr == 118) { returnValue = 'v'; } 
			else if (Chr == 119) { returnValue = 'w'; } 
			else if (Chr == 120) { returnValue = 'x'; } 
			else if (Chr == 121) { returnValue = 'y'; } 
			else if (Chr == 122) { returnValue = 'z'; } 
			else if (Chr == 123) { returnValue = '{'; } 
			else if (Chr == 124) { returnValue = '|'; } 
			else if (Chr == 125) { returnValue = '}'; } 
			else if (Chr == 126) { returnValue = '~'; } 
			else if (Chr == 127) { returnValue = ' '; } 
			else if (Chr == 128) { returnValue = (char)(8364); } 
			else if (Chr == 130) { returnValue = (char)(8218); } 
			else if (Chr == 131) { returnValue = (char)(402); } 
			else if (Chr == 132) { returnValue = (char)(8222); } 
			else if (Chr == 133) { returnValue = (char)(8230); } 
			else if (Chr == 134) { returnValue = (char)(8224); } 
			else if (Chr == 135) { returnValue = (char)(8225); } 
			else if (Chr == 136) { returnValue = (char)(710); } 
			else if (Chr == 137) { returnValue = (char)(8240); } 
			else if (Chr == 138) { returnValue = (char)(352); } 
			else if (Chr == 139) { returnValue = (char)(8249); } 
			else if (Chr == 140) { returnValue = (char)(338); } 
			else if (Chr == 142) { returnValue = (char)(381); } 
			else if (Chr == 145) { returnValue = (char)(8216); } 
			else if (Chr == 146) { returnValue = (char)(8217); } 
			else if (Chr == 147) { returnValue = (char)(8220); } 
			else if (Chr == 148) { returnValue = (char)(8221); } 
			else if (Chr == 149) { returnValue = (char)(8226); } 
			else if (Chr == 150) { returnValue = (char)(8211); } 
			else if (Chr == 151) { returnValue = (char)(8212); } 
			else if (Chr == 152) { returnValue = (char)(732); } 
			else if (Chr == 153) { returnValue = (char)(8482); } 
			else if (Chr == 154) { returnValue = (char)(353); } 
			else if (Chr == 155) { returnValue = (char)(8250); } 
			else if (Chr == 156) { returnValue = (char)(339); } 
			else if (Chr == 158) { returnValue = (char)(382); } 
			else if (Chr == 159) { returnValue = (char)(376); } 
			else if (Chr == 160) { returnValue = (char)(160); } 
			else if (Chr == 161) { returnValue = (char)(161); } 
			else if (Chr == 162) { returnValue = (char)(162); } 
			else if (Chr == 163) { returnValue = (char)(163); } 
			else if (Chr == 164) { returnValue = (char)(164); } 
			else if (Chr == 165) { returnValue = (char)(165); } 
			else if (Chr == 166) { returnValue = (char)(166); } 
			else if (Chr == 167) { returnValue = (char)(167); } 
			else if (Chr == 168) { returnValue = (char)(168); } 
			else if (Chr == 169) { returnValue = (char)(169); } 
			else if (Chr == 170) { returnValue = (char)(170); } 
			else if (Chr == 171) { returnValue = (char)(171); } 
			else if (Chr == 172) { returnValue = (char)(172); } 
			else if (Chr == 174) { returnValue = (char)(174); } 
			else if (Chr == 175) { returnValue = (char)(175); } 
			else if (Chr == 176) { returnValue = (char)(176); } 
			else if (Chr == 177) { returnValue = (char)(177); } 
			else if (Chr == 178) { returnValue = (char)(178); } 
			else if (Chr == 179) { returnValue = (char)(179); } 
			else if (Chr == 180) { returnValue = (char)(180); } 
			else if (Chr == 181) { returnValue = (char)(181); } 
			else if (Chr == 182) { returnValue = (char)(182); } 
			else if (Chr == 183) { returnValue = (char)(183); } 
			else if (Chr == 184) { returnValue = (char)(184); } 
			else if (Chr == 185) { returnValue = (char)(185); } 
			else if (Chr == 186) { returnValue = (char)(186); } 
			else if (Chr == 187) { returnValue = (char)(187); } 
			else if (Chr == 188) { returnValue = (char)(188); } 
			else if (Chr == 189) { returnValue = (char)(189); } 
			else if (Chr == 190) { returnValue = (char)(190); } 
			else if (Chr == 191) { returnValue = (char)(191); } 
			else if (Chr == 192) { returnValue = (char)(192); } 
			else if (Chr == 193) { returnValue = (char)(193); } 
			else if (Chr == 194) { returnValue = (char)(194); } 
			else if (Chr == 195) { returnValue = (char)(195); } 
			else if (Chr == 196) { returnValue = (char)(196); } 
			else if (Chr == 197) { returnValue = (char)(197); } 
			else if (Chr == 198) { returnValue = (char)(198); } 
			else if (Chr == 199) { returnValue = (char)(199); } 
			else if (Chr == 200) { returnValue = (char)(200); } 
			else if (Chr == 201) { returnValue = (char)(201); } 
			else if (Chr == 202) { returnValue = (char)(202); } 
			else if (Chr == 203) { returnValue = (char)(203); } 
			else if (Chr == 204) { returnValue = (char)(204); } 
			else if (Chr == 205) { returnValue = (char)(205); } 
			else if (Chr == 206) { returnValue = (char)(206); } 
			else if (Chr == 207) { returnValue = (char)(207); } 
			else if (Chr == 208) { returnValue = (char)(208); } 
			else if (Chr == 209) { returnValue = (char)(209); } 
			else if (Chr == 210) { returnValue = (char)(210); } 
			else if (Chr == 211) { returnValue = (char)(211); } 
			else if (Chr == 212) { returnValue = (char)(212); } 
			else if (Chr == 213) { returnValue = (char)(213); } 
			else if (Chr == 214) { returnValue = (char)(214); } 
			else if (Chr == 215) { returnValue = (char)(215); } 
			else if (Chr == 216) { returnValue = (char)(216); } 
			else if (Chr == 217) { returnValue = (char)(217); } 
			else if (Chr == 218) { returnValue = (char)(218); } 
			else if (Chr == 219) { returnValue = (char)(219); } 
			else if (Chr == 220) { returnValue = (char)(220); } 
			else if (Chr == 221) { returnValue = (char)(221); } 
			else if (Chr == 222) { returnValue = (char)(222); } 
			else if (Chr == 223) { returnValue = (char)(223); } 
			else if (Chr == 224) { returnValue = (char)(224); } 
			else if (Chr == 225) { returnValue = (char)(225); } 
			else if (Chr == 226) { returnValue = (char)(226); } 
			else if (Chr == 227) { returnValue = (char)(227); } 
			else if (Chr == 228) { returnValue = (char)(228); } 
			else if (Chr == 229) { returnValue = (char)(229); } 
			else if (Chr == 230) { returnValue = (char)(230); } 
			else if (Chr == 231) { returnValue = (char)(231); } 
			else if (Chr == 232) { returnValue = (char)(232); } 
			else if (Chr == 233) { returnValue = (char)(233); } 
			else if (Chr == 234) { returnValue = (char)(234); } 
			else if (Chr == 235) { returnValue = (char)(235); } 
			else if (Chr == 236) { returnValue = (char)(236); } 
			else if (Chr == 237) { returnValue = (char)(237); } 
			else if (Chr == 238) { returnValue = (char)(238); } 
			else if (Chr == 239) { returnValue = (char)(239); } 
			else if (Chr == 240) { returnValue = (char)(240); } 
			else if (Chr == 241) { returnValue = (char)(241); } 
			else if (Chr == 242) { returnValue = (char)(242); } 
			else if (Chr == 243) { returnValue = (char)(243); } 
			else if (Chr == 244) { returnValue = (char)(244); } 
			else if (Chr == 245) { returnValue = (char)(245); } 
			else if (Chr == 246) { returnValue = (char)(246); } 
			else if (Chr == 247) { returnValue = (char)(247); } 
			else if (Chr == 248) { returnValue = (char)(248); } 
			else if (Chr == 249) { returnValue = (char)(249); } 
			else if (Chr == 250) { returnValue = (char)(250); } 
			else if (Chr == 251) { returnValue = (char)(251); } 
			else if (Chr == 252) { returnValue = (char)(252); } 
			else if (Chr == 253) { returnValue = (char)(253); } 
			else if (Chr == 254) { returnValue = (char)(254); } 
			else if (Chr == 255) { returnValue = (char)(255); }
			
			// returnValue is either the space set at the start or the char chosen by the one
			// matching branch, since no later branch can overwrite it. Passing the result back to
			// Asc recovers the code for every branch except 127. Chr(127) returns a space, and
			// Asc(' ') gives 0 rather than 127. Unmapped codes also come back as 0 after such a
			// round trip, because Asc has no entry for the space.
			return returnValue;
		}
	}
}
