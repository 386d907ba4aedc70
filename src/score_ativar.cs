/*
 * Shows the PlayerPrefs "rings" count on a three-column display of thirty digit objects, switched
 * on and off through their renderers. Start hides every digit and resets "rings" to 0. Each
 * FixedUpdate picks the hundreds branch that matches the count, lights that hundreds digit and
 * hands the last two digits to dezenas. dezenas then lights the tens digit and hands the last
 * digit to unidades. The three methods form a fixed chain, so the units column changes only
 * through dezenas.
 */
using UnityEngine;
using UnityEngine.UI;


public class score_ativar : MonoBehaviour {

	
	/// <summary>
	/// Hundreds column: cN lights for hundreds digit N, so 347 lights c3.
	/// </summary>
	public GameObject c0; 
	public GameObject c1; 
	public GameObject c2; 
	public GameObject c3; 
	public GameObject c4; 
	public GameObject c5; 
	public GameObject c6; 
	public GameObject c7; 
	public GameObject c8; 
	public GameObject c9; 



	/// <summary>
	/// Tens column, lit by dezenas; dN shows tens digit N.
	/// </summary>
	public GameObject d0; 
	public GameObject d1; 
	public GameObject d2; 
	public GameObject d3; 
	public GameObject d4; 
	public GameObject d5; 
	public GameObject d6; 
	public GameObject d7; 
	public GameObject d8; 
	public GameObject d9; 

	/// <summary>
	/// Units column, lit by unidades; uN shows units digit N.
	/// </summary>
	public GameObject u0; 
	public GameObject u1; 
	public GameObject u2; 
	public GameObject u3; 
	public GameObject u4; 
	public GameObject u5; 
	public GameObject u6; 
	public GameObject u7; 
	public GameObject u8; 
	public GameObject u9; 

	

	public int record;
	/// <summary>
	/// The ring count read each FixedUpdate; branches from 300 up reduce it in place to its last
	/// two digits.
	/// </summary>
	public int resultado;
	/// <summary>
	/// The units digit, 0 to 9, handed from dezenas to unidades.
	/// </summary>
	public int unidade;
	/// <summary>
	/// Holds the last two digits for counts from 100 to 299, leaving resultado unchanged.
	/// </summary>
	public int provisorio;



	/// <summary>
	/// Hides all thirty digits so nothing shows until the first FixedUpdate lights c0, d0 and u0
	/// for the reset count.
	/// </summary>
	void Start() {

	//centenas
	c0.transform.renderer.enabled=false;
	c1.transform.renderer.enabled=false;
	c2.transform.renderer.enabled=false;
	c3.transform.renderer.enabled=false;
	c4.transform.renderer.enabled=false;
	c5.transform.renderer.enabled=false;
	c6.transform.renderer.enabled=false;
	c7.transform.renderer.enabled=false;
	c8.transform.renderer.enabled=false;
	c9.transform.renderer.enabled=false;

	//dezenas
	d0.transform.renderer.enabled=false;
	d1.transform.renderer.enabled=false;
	d2.transform.renderer.enabled=false;
	d3.transform.renderer.enabled=false;
	d4.transform.renderer.enabled=false;
	d5.transform.renderer.enabled=false;
	d6.transform.renderer.enabled=false;
	d7.transform.renderer.enabled=false;
	d8.transform.renderer.enabled=false;
	d9.transform.renderer.enabled=false;

	//unidades
	u0.transform.renderer.enabled=false;
	u1.transform.renderer.enabled=false;
	u2.transform.renderer.enabled=false;
	u3.transform.renderer.enabled=false;
	u4.transform.renderer.enabled=false;
	u5.transform.renderer.enabled=false;
	u6.transform.renderer.enabled=false;
	u7.transform.renderer.enabled=false;
	u8.transform.renderer.enabled=false;
	u9.transform.renderer.enabled=false;



	// Resets the count at each scene start, so the display begins at 000.
	PlayerPrefs.SetInt("rings", 0);


	}

	/// <summary>
	/// Counts below 0 or above 999 match no branch and leave the last shown digits lit.
	/// </summary>
	void FixedUpdate () {

		// The value is read every physics step, so a new count shows by the next FixedUpdate.
		resultado=PlayerPrefs.GetInt("rings");

		// Each branch hides its whole column before showing one digit, so a drop or a jump of
		// several coins leaves no old digit lit.
		if(resultado>=0 && resultado<=99){
			zerarCentenas();
			c0.transform.renderer.enabled=true;
			// Below 100, the count already is the tens-and-units part: 58 lights c0, then dezenas
			// lights d5 and u8.
			dezenas(resultado);
		}

		if(resultado>=100 && resultado<=199){
			zerarCentenas();
			c1.transform.renderer.enabled=true;
			// A count of 150 gives provisorio 50, so c1, d5 and u0 light.
			provisorio=resultado-100;
			dezenas(provisorio);

			}
		
		if(resultado>=200 && resultado<=299){
			zerarCentenas();
			c2.transform.renderer.enabled=true;
			provisorio=resultado-200;
			dezenas(provisorio);
		}
	
		if(resultado>=300 && resultado<=399){
			zerarCentenas();
			c3.transform.renderer.enabled=true;
			// The reduced value, 0 to 99, cannot match any later, higher range, so overwriting
			// resultado here lights no second hundreds digit. For example, 347 becomes 47, which
			// lights c3, d4 and u7.
			resultado=resultado-300;
			dezenas(resultado);
			}
		
		if(resultado>=400 && resultado<=499){
			zerarCentenas();
			c4.transform.renderer.enabled=true;
			resultado=resultado-400;
			dezenas(resultado);
		}
		
		if(resultado>=500 && resultado<=599){
			zerarCentenas();
			c5.transform.renderer.enabled=true;
			resultado=resultado-500;
			dezenas(resultado);
			}
		
		if(resultado>=600 && resultado<=699){
			zerarCentenas();
			c6.transform.renderer.enabled=true;
			resultado=resultado-600;
			dezenas(resultado);
		}
		
		if(resultado>=700 && resultado<=799){
			zerarCentenas();
			c7.transform.renderer.enabled=true;
			resultado=resultado-700;
			dezenas(resultado);
			}
		
		if(resultado>=800 && resultado<=899){
			zerarCentenas();
			c8.transform.renderer.enabled=true;
			resultado=resultado-800;
			dezenas(resultado);
		}
		
		// 999 is the highest count shown, lighting c9, d9 and u9.
		if(resultado>=900 && resultado<=999){
			zerarCentenas();
			c9.transform.renderer.enabled=true;
			resultado=resultado-900;
			dezenas(resultado);
			}

	}

	/// <summary>
	/// Takes the last two digits, 0 to 99, lights the tens digit and passes the units digit to
	/// unidades; input outside that range changes nothing.
	/// </summary>
	public void dezenas(int dezena){

		if(dezena>=0 && dezena<=9){
			zerarDezena();
			d0.transform.renderer.enabled=true;
			unidade=dezena;
		unidades(unidade);

		}

		if(dezena>=10 && dezena<=19){
			zerarDezena();
			d1.transform.renderer.enabled=true;
			unidade=dezena-10;
		unidades(unidade);
		}

		if(dezena>=20 && dezena<=29){
			zerarDezena();
			d2.transform.renderer.enabled=true;
			unidade=dezena-20;
		unidades(unidade);
		}

		if(dezena>=30 && dezena<=39){

			zerarDezena();
			d3.transform.renderer.enabled=true;
			unidade=dezena-30;
		unidades(unidade);
		}

		if(dezena>=40 && dezena<=49){
			zerarDezena();
			d4.transform.renderer.enabled=true;
			// For 47 this gives unidade 7, so u7 lights.
			unidade=dezena-40;
		unidades(unidade);
		}

		if(dezena>=50 && dezena<=59){
			zerarDezena();
			d5.transform.renderer.enabled=true;
			unidade=dezena-50;
		unidades(unidade);
		}

		if(dezena>=60 && dezena<=69){
			zerarDezena();
			d6.transform.renderer.enabled=true;
			unidade=dezena-60;
		unidades(unidade);
		}

		if(dezena>=70 && dezena<=79){
			zerarDezena();
			d7.transform.renderer.enabled=true;
			unidade=dezena-70;
		unidades(unidade);
		}

		if(dezena>=80 && dezena<=89){
			zerarDezena();
			d8.transform.renderer.enabled=true;
			unidade=dezena-80;
		unidades(unidade);
		}

		if(dezena>=90 && dezena<=99){
			zerarDezena();
			d9.transform.renderer.enabled=true;
			unidade=dezena-90;
		unidades(unidade);
		}

	}


	/// <summary>
	/// Lights the units digit equal to unidad; a value outside 0 to 9 matches no branch and leaves
	/// the column as it was.
	/// </summary>
	public void unidades(int unidad){


		if(unidad==0){
			zerarUnidade();
			u0.transform.renderer.enabled=true;
		}

		if(unidad==1){
			zerarUnidade();
			u1.transform.renderer.enabled=true;
		}

		if(unidad==2){
			zerarUnidade();
			u2.transform.renderer.enabled=true;
		}

		if(unidad==3){
			zerarUnidade();
			u3.transform.renderer.enabled=true;
		}

		if(unidad==4){
			zerarUnidade();
			u4.transform.renderer.enabled=true;
		}

		if(unidad==5){
			zerarUnidade();
			u5.transform.renderer.enabled=true;
		}

		if(unidad==6){
			zerarUnidade();
			u6.transform.renderer.enabled=true;
		}

		if(unidad==7){
			zerarUnidade();
			u7.transform.renderer.enabled=true;
		}

		if(unidad==8){
			zerarUnidade();
			u8.transform.renderer.enabled=true;
		}

		if(unidad==9){
			zerarUnidade();
			u9.transform.renderer.enabled=true;
		}
	
	}

	/// <summary>
	/// Hides the whole hundreds column; zerarDezena and zerarUnidade do the same for theirs.
	/// </summary>
	public void zerarCentenas(){

		c0.transform.renderer.enabled=false;
		c1.transform.renderer.enabled=false;
		c2.transform.renderer.enabled=false;
		c3.transform.renderer.enabled=false;
		c4.transform.renderer.enabled=false;
		c5.transform.renderer.enabled=false;
		c6.transform.renderer.enabled=false;
		c7.transform.renderer.enabled=false;
		c8.transform.renderer.enabled=false;
		c9.transform.renderer.enabled=false;
	}

	public void zerarDezena(){

		d0.transform.renderer.enabled=false;
		d1.transform.renderer.enabled=false;
		d2.transform.renderer.enabled=false;
		d3.transform.renderer.enabled=false;
		d4.transform.renderer.enabled=false;
		d5.transform.renderer.enabled=false;
		d6.transform.renderer.enabled=false;
		d7.transform.renderer.enabled=false;
		d8.transform.renderer.enabled=false;
		d9.transform.renderer.enabled=false;
	}

	public void zerarUnidade(){

		u0.transform.renderer.enabled=false;
		u1.transform.renderer.enabled=false;
		u2.transform.renderer.enabled=false;
		u3.transform.renderer.enabled=false;
		u4.transform.renderer.enabled=false;
		u5.transform.renderer.enabled=false;
		u6.transform.renderer.enabled=false;
		u7.transform.renderer.enabled=false;
		u8.transform.renderer.enabled=false;
		u9.transform.renderer.enabled=false;
	}


}
