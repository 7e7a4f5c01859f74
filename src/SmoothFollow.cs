/*
 * Moves the attached camera after the player in a side-scroller. Horizontally it only ever
 * advances. Vertically it steers toward a target height, tamcamy, which separate rise and descent
 * phases adjust using trigger positions stored in GameCt. Each frame it first publishes the view's
 * left and right edges to GameCt. It then runs the phase logic, the forward follow and a drop when
 * the player nears the bottom of the view, and finally checks whether to raise GameCt.nextlevel.
 */
using UnityEngine;
public class SmoothFollow : MonoBehaviour
{
    public Transform player;
    /// <summary>
    /// Largest player x reached so far. The camera moves right only when the player passes it, and
    /// the second rise phase checks it.
    /// </summary>
    public float tamcamx;
    /// <summary>
    /// Target camera height that the phases and the forward follow steer toward.
    /// </summary>
    float tamcamy;
    /// <summary>
    /// Camera height at start, the lowest height the falling follow will chase.
    /// </summary>
    float ycamstart;
    public Vector3 offset;
    Camera cam;
    float height;
    float width;
    /// <summary>
    /// Vertical gap between camera and player at start. Camera targets are computed as player y
    /// plus this gap.
    /// </summary>
    float camkt;
    public GameObject rambo;
    float smoothTime=0.25f;
    /// <summary>
    /// Every SmoothDamp call in Update shares this one velocity, so several calls in one frame
    /// build on each other.
    /// </summary>
    Vector3 velocity = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        // Starts the camera 2.5 units right of the player, keeping its own height and depth,
        // before the values below are read from it.
        transform.position=new Vector3(player.transform.position.x+2.5f,transform.position.y,transform.position.z);
        
        tamcamx = transform.position.x;
        tamcamy=transform.position.y;
        ycamstart=transform.position.y;
        camkt=transform.position.y - player.transform.position.y ;
        cam = Camera.main;
        // Orthographic view height is twice orthographicSize. For example, size 5 and aspect 1.6
        // give height 10 and width 16, putting each edge 8 units from the camera's x.
        height = 2f * cam.orthographicSize;
        width = height * cam.aspect;
        GameCt.leftcam=transform.position.x - width / 2f;
        GameCt.rightcam=transform.position.x + width/2f;
    }

    // Update is called once per frame
    void Update()
    {
        // The edges are refreshed before this frame's movement, so they describe where the camera
        // was left last frame.
        GameCt.leftcam=transform.position.x - width / 2f;
        GameCt.rightcam=transform.position.x + width/2f;
        if(GameCt.dung==false)
        {

            
            if(GameCt.tangxy==true&&GameCt.hoisinh==false)
            {
                
                if(GameCt.kttangxy==false)
                {
                    // Rise phase before its end point: once the player passes the start x, the
                    // target height climbs with the player and never drops here.
                    if(player.transform.position.x>GameCt.vitribatdaulen)
                    {   
                        if(tamcamy<player.transform.position.y)
                        {
                            
                            if(tamcamy<player.transform.position.y)
                            {
                                tamcamy=player.transform.position.y+ camkt;
                                transform.position=Vector3.SmoothDamp(transform.position, new Vector3(player.transform.position.x+1,tamcamy,transform.position.z), ref velocity, smoothTime);
                            }
                            
                            
                        }
                        
                    }
                    
                }
                else
                {
                    // Rise phase toward its end point: the target keeps climbing only while the
                    // camera's x lies between the start and end x and the target is below the end
                    // height. The target is capped at end height plus 2.
                    if(tamcamx>GameCt.vitribatdaulen&&tamcamx<GameCt.vitriketthuclen.x&&tamcamy<GameCt.vitriketthuclen.y)
                    {
                        if(tamcamy<player.transform.position.y)
                        {
                            
                            if(player.transform.position.y<GameCt.vitriketthuclen.y)
                            {
                                if(player.transform.position.y+camkt<GameCt.vitriketthuclen.y+2)
                                {
                                    tamcamy=player.transform.position.y+ camkt;
                                }
                                
                                transform.position=Vector3.SmoothDamp(transform.position, new Vector3(player.transform.position.x+1,tamcamy,transform.position.z), ref velocity, smoothTime);
                            }
                        }
                        
                    }
                    else
                    {
                        // Past the end x, the target locks to end height plus 2 and both rise
                        // flags are cleared, so this block is skipped until they are set again.
                        if(player.transform.position.x>GameCt.vitriketthuclen.x)
                        {
                            
                            transform.position=Vector3.SmoothDamp(transform.position, new Vector3(player.transform.position.x+1,GameCt.vitriketthuclen.y+2,transform.position.z), ref velocity, smoothTime);
                            
                            tamcamy=GameCt.vitriketthuclen.y+2;
                            GameCt.tangxy=false;
                            GameCt.kttangxy=false;
                            
                        }
                        
                    }
                }
            }
            if(GameCt.giamxy==true&&GameCt.hoisinh==false)
            {
                
                if(GameCt.ktgiamxy==false)
                {
                    // The descent phase mirrors the rise: the target height only moves down,
                    // following player y plus camkt.
                    if(player.transform.position.x>GameCt.vitribatdauxuong)
                    {
                        if(tamcamy>player.transform.position.y)
                        {
                            if(tamcamy>player.transform.position.y)
                            {
                                tamcamy=player.transform.position.y + camkt;
                                transform.position=Vector3.SmoothDamp(transform.position, new Vector3(player.transform.position.x+1,tamcamy,transform.position.z), ref velocity, smoothTime);
                            }
                        }
                        
                    }
                    
                }
                else
                {
                    if(player.transform.position.x>GameCt.vitribatdauxuong)
                    {
                        if(player.transform.position.x<GameCt.vitriketthucxuong.x&&tamcamy>GameCt.vitriketthucxuong.y)
                        {
                            if(tamcamy>player.transform.position.y)
                            {
                                if(tamcamy>player.transform.position.y)
                                {
                                    tamcamy=player.transform.position.y + camkt;
                                    transform.position=Vector3.SmoothDamp(transform.position, new Vector3(player.transform.position.x+1,tamcamy,transform.position.z), ref velocity, smoothTime);
                                } 
                            }
                            
                        }
                        
                    }
                    
                    // At or beyond the descent end x, the target locks to the end height and both
                    // descent flags are cleared.
                    if(player.transform.position.x>=GameCt.vitriketthucxuong.x)
                    {
                        tamcamy=GameCt.vitriketthucxuong.y;
                        transform.position=Vector3.SmoothDamp(transform.position, new Vector3(player.transform.position.x+1,tamcamy,transform.position.z), ref velocity, smoothTime);
                        GameCt.giamxy=false;
                        GameCt.ktgiamxy=false;
                        
                    }
                }
            }
            // The camera aims 1 unit ahead of the player while tamcamx only grows. With tamcamx 10
            // and the player at 10.4, it aims at x 11.4 and stores 10.4. A player stepping back to
            // 9 leaves the camera still.
            if(tamcamx < player.position.x)
            {
                transform.position=Vector3.SmoothDamp(transform.position, new Vector3(player.transform.position.x+1,tamcamy,transform.position.z), ref velocity, smoothTime);
                tamcamx=player.position.x;
            }
            
            
            // Drops when the player is within 0.5 of the bottom edge computed from tamcamy; with
            // tamcamy 3 and size 5 that means below y -1.5. The camera moves to player y plus
            // camkt, never under ycamstart, and tamcamy is left unchanged.
            if(player.transform.position.y < tamcamy-cam.orthographicSize+0.5f)
            {
                if(player.transform.position.y + camkt > ycamstart)
                {
                    transform.position=Vector3.SmoothDamp(transform.position, new Vector3(transform.position.x,player.transform.position.y + camkt,transform.position.z), ref velocity, smoothTime);
                }
                else
                {
                    transform.position=Vector3.SmoothDamp(transform.position, new Vector3(transform.position.x,ycamstart,transform.position.z), ref velocity, smoothTime);
                }
                
            }
            
        }
        else
        {
            // While dung holds, the camera shifts 0.5 right only once per raised tangcam, because
            // the flag is cleared immediately.
            if(GameCt.dung==true&&GameCt.tangcam==true)
            {
                transform.position=new Vector3(transform.position.x+0.5f,transform.position.y,transform.position.z);
                GameCt.tangcam=false;
            }
        }
       
       // Checked whatever the value of dung, on every frame the player stands at or past vitriwin
       // while winmap holds.
       if(player.transform.position.x>=GameCt.vitriwin&&GameCt.winmap==true)
         {
             GameCt.nextlevel=true;
         }
        
    }
    
    
}
